using System;
using System.IO;
using UnityEngine;
using Xunit;

// Store, gift packs, daily tasks, achievements, characters.
public class StoreTests
{
    // The main menu of a game whose save first holds the given records (Play.Seeded).
    static Play Menu(params string[] records)
    {
        var play = Play.Seeded(records).ToMenu();
        if (play.Show("UI Root/PanelQiandao").Contains("screen UIQiandao")) play.Do("Escape", "wait 0.6");
        return play;
    }

    // From the main menu (cursor on 18) into the store.
    static readonly string[] toStore = { "Up", "Up", "Left", "Ok", "wait 0.6" };

    static string Tip(Play play)
    {
        return play.Show("UI Root/PanelTiShi");
    }

    // Slot 3 sells 20000 coins for 80 diamonds, slot 12 100 stamina for 30, slot 11 short of
    // diamonds offers the diamond pack and takes nothing; a fragment for coins; the top bar's
    // stamina button asks first; then back to the main menu with all of it saved.
    [Fact]
    public void StoreSellsCoinsStaminaAndFragments()
    {
        var play = Menu("1002=110");
        play.Do(toStore);
        play.Do("Right", "Right", "Ok");
        Assert.Contains("\"获得金币20000\"", Tip(play));
        play.Do("wait 2.1", "Right", "Right", "Right", "Right", "Right", "Ok");
        Assert.Contains("\"获得体力100\"", Tip(play));
        play.Do("wait 2.1", "Left", "Ok", "wait 0.6");
        Assert.Contains("Sprite_libao  sprite 5", play.Show("UI Root/PanelLiBao"));
        play.Do("Escape", "wait 1", "Down", "Ok");
        Assert.Contains("\"获得何君道碎片 X5\"", Tip(play));
        string store = play.Show("UI Root/PanelStore/upBar");
        Assert.Contains("coinLabel  \"17500\"", store);
        Assert.Contains("zuanShiLabel  \"0\"", store);
        Assert.Contains("tiliLabel  \"120/20\"", store);
        play.Do("wait 2.1", "Up", "Up", "Ok", "wait 0.6");
        Assert.Contains("\"20钻石兑换50体力\"", play.Show("UI Root/PanelErCi"));
        play.Do("Escape", "wait 0.6", "Escape", "wait 1");
        Assert.Contains("screen UIGongneng  button 14", play.Show("UI Root/PanelGongNeng"));
        Assert.Equal(5, play.Saved(1037));
        Assert.Equal(17500, play.Saved(1001));
        Assert.Equal(0, play.Saved(1002));
        Assert.Empty(Engine.Errors);
    }

    // A VIP-only fragment says which VIP it needs; a fragment short of coins offers the coin pack,
    // whose close returns to the same store button.
    [Fact]
    public void StoreSaysWhyItCannotSell()
    {
        var play = Menu();
        play.Do(toStore);
        play.Do("Down", "Ok");
        Assert.Contains("\"达到VIP1后才可以购买哦\"", Tip(play));
        play.Do("wait 2.1", "Right", "Right", "Right", "Right", "Right", "Right", "Ok", "wait 0.6");
        Assert.Contains("Sprite_libao  sprite 4", play.Show("UI Root/PanelLiBao"));
        play.Do("Escape", "wait 1");
        Assert.Contains("screen UIStore  button 14", play.Show("UI Root/PanelStore/upBar"));
        Assert.Contains("coinLabel  \"2000\"", play.Show("UI Root/PanelStore/upBar"));
    }

    // A diamond pack only asks the platform to pay; the diamonds come with its answer.
    [Fact]
    public void DiamondPackIsUnpaidUntilThePlatformPays()
    {
        var play = Menu();
        play.Do(toStore);
        play.Do("Ok", "wait 0.6");
        Assert.Contains("\"是否使用20元购买3000个钻石\"", play.Show("UI Root/PanelErCi"));
        play.Do("Ok", "wait 0.1");
        Assert.Equal(new[] { "pay(0)" }, AndroidJavaObject.Calls);
        Assert.Contains("zuanShiLabel  \"50\"", play.Show("UI Root/PanelStore/upBar"));
        GameObject.Find("SbyPort").GetComponent<SbyPort>().successPay("");
        play.Do("wait 0.1");
        Assert.Contains("zuanShiLabel  \"3050\"", play.Show("UI Root/PanelStore/upBar"));
    }

    // A refresh costs diamonds and the next one costs more; privilege opens VIP and comes back.
    [Fact]
    public void RefreshCostsMoreEachTimeAndPrivilegeComesBack()
    {
        var play = Menu();
        play.Do(toStore);
        play.Do("Right", "Right", "Right", "Right", "Down", "Down", "wait 1", "Ok", "wait 0.1");
        string store = play.Show("UI Root/PanelStore");
        Assert.Contains("zuanShiLabel  \"40\"", store);
        Assert.Contains("huafei  \"20\"", store);
        play.Do("Up", "Left", "Down", "wait 1", "Ok", "wait 0.6");
        Assert.Contains("screen UIVip", play.Show("UI Root/PanelVip"));
        play.Do("Escape", "wait 1");
        Assert.Contains("screen UIStore  button 16", play.Show("UI Root/PanelStore/downBar/vipTitle"));
    }

    // Opened from level select, the store closes back onto its button there.
    [Fact]
    public void StoreFromLevelSelectClosesBackToIt()
    {
        var play = Menu();
        play.Do("Ok", "wait 0.6", "Down", "Ok", "wait 0.6");
        Assert.Contains("screen UIStore", play.Show("UI Root/PanelStore/upBar"));
        play.Do("Escape", "wait 1");
        Assert.Contains("screen UIXuanGuan  button 43", play.Show("UI Root/Panel_XuanGuan"));
        Assert.Null(GameObject.Find("UI Root/PanelStore"));
    }

    // A hero level-up finishes task 3, whose row rises to the top slot and is claimed
    // there; the activity chest wants 15 points.
    [Fact]
    public void TaskIsClaimedFromTheRowUnderTheCursor()
    {
        var play = Menu();
        play.Do("Left", "Ok", "wait 0.6", "Ok", "wait 0.6", "Escape", "wait 0.6");
        play.Do("Right", "Up", "Up", "Right", "Ok", "wait 0.6", "Ok");
        Assert.Contains("\"获得钻石X5 ，活跃度+3\"", Tip(play));
        play.Do("wait 2.1", "Down", "Down", "Down", "Down", "Down", "Ok");
        Assert.Contains("\"活跃度不够哦，赶快去完成任务积累吧\"", Tip(play));
        Assert.Contains("LabelHuoyue  \"活跃度：3\"", play.Show("UI Root/PanelRenWu"));
        Assert.Contains("LabelJindu  \"1/1\"", play.Show("UI Root/PanelRenWu/Scroll View/Grid/taskSpriteBg3"));
        play.Do("wait 2.1", "Escape", "wait 1");
        Assert.Contains("zuanshiNumLabel  \"55\"", play.Show("UI Root/PanelGongNeng"));
        Assert.Empty(Engine.Errors);
    }

    // At each scroll step the cursor's slot picks the row under it: row 4 (endless, locked) at
    // the middle step, row 5 (to level select) at the last.
    [Fact]
    public void TaskRowsFollowTheScroll()
    {
        var play = Menu();
        play.Do("Up", "Up", "Right", "Ok", "wait 0.6", "Down", "Down", "Down", "Ok");
        Assert.Contains("\"无尽模式还未解锁\"", Tip(play));
        play.Do("wait 2.1", "Down", "Ok", "wait 0.1");
        Assert.Contains("screen UIXuanGuan", play.Show("UI Root/Panel_XuanGuan"));
    }

    // The activity chest pays once a day; a new day starts activity and chest afresh.
    [Fact]
    public void ActivityChestPaysOnceADay()
    {
        var play = Menu("1000=" + DateTime.Now.DayOfYear, "1078=15");
        play.Do("Up", "Up", "Right", "Ok", "wait 0.6", "Left", "Up", "Ok");
        Assert.Contains("\"获得金币1000个\"", Tip(play));
        play.Do("wait 2.1", "Ok");
        Assert.Contains("\"已领取，明天再来哦\"", Tip(play));
        Assert.Equal(3000, play.Saved(1001));

        play = Menu("1078=15");
        play.Do("Up", "Up", "Right", "Ok", "wait 0.6", "Left", "Up", "Ok");
        Assert.Contains("\"活跃度不够哦，赶快去完成任务积累吧\"", Tip(play));
    }

    // Achievements claimed for coins and diamonds from rows at the top, the last (29,
    // 25 steps down) and 24.
    [Fact]
    public void AchievementsAreClaimedFromTheRowsUnderTheCursor()
    {
        var play = Menu("1094=1", "1117=1", "1122=1");
        play.Do("Up", "Up", "Right", "Right", "Ok", "wait 0.6", "Ok");
        Assert.Contains("\"恭喜获得金币5000\"", Tip(play));
        play.Do("wait 2.1", "Down", "Down", "Down");
        for (int i = 0; i < 25; i++) play.Do("Down");
        play.Do("Ok");
        Assert.Contains("\"恭喜获得金币600\"", Tip(play));
        play.Do("wait 2.1", "Up", "Up", "Up", "Up", "Up", "Ok");
        Assert.Contains("\"恭喜获得钻石100\"", Tip(play));
        play.Do("wait 2.1", "Escape", "wait 1");
        string menu = play.Show("UI Root/PanelGongNeng");
        Assert.Contains("coinNumLabel  \"7600\"", menu);
        Assert.Contains("zuanshiNumLabel  \"150\"", menu);
        Assert.Equal(2, play.Saved(1117));
        Assert.Empty(Engine.Errors);
    }

    // Level up the first hero, buy the second with diamonds, see its skills sheet.
    [Fact]
    public void HeroLevelsUpIsBoughtAndShowsItsSkills()
    {
        var play = Menu("1002=499");
        play.Do("Left", "Ok", "wait 0.6", "Ok", "wait 0.1");
        string hero = play.Show("UI Root/PanelJueSe");
        Assert.Contains("Label_lvNum  \"2/5\"", hero);
        Assert.Contains("Label_jiage  \"12000\"", hero);
        Assert.Contains("Label_time  \"磁铁时间6秒\"", hero);
        Assert.Contains("coinNumLabel  \"0\"", hero);
        play.Do("wait 0.6", "Left", "wait 0.6", "Ok", "wait 0.6");
        Assert.Contains("screen UIShowJiangLi", play.Show("UI Root/PanelHuoDe"));
        play.Do("Ok", "wait 0.6", "Up", "Up", "Ok", "wait 0.6");
        Assert.Contains("SpriteBg  sprite 3", play.Show("UI Root/PanelSkill"));
        play.Do("Escape", "wait 0.6");
        hero = play.Show("UI Root/PanelJueSe");
        Assert.Contains("screen UIJueSe  button 4", hero);
        Assert.Contains("TouXiangMid  sprite qq", hero);
        Assert.Contains("have_ShowBtn", hero);
        Assert.Contains("zuanshiNumLabel  \"0\"", hero);
        Assert.Equal(1, play.Saved(1125));
        Assert.Empty(Engine.Errors);
    }
}
