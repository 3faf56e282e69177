using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Level select, NPC talk, level popup and sweep, pre-battle, endless hub,
// loading and results, each from the start by keys.
public class LevelTests
{
    // From the start to the level select (the sign-in of a new day closed first).
    static Play ToLevelSelect(Play play)
    {
        play.ToMenu().Do("Escape", "wait 0.6", "Ok", "wait 0.6");
        return play;
    }

    static string Screen(Play play)
    {
        return play.Show("UI Root/Panelceshi");
    }

    // Chapters, their stars and a chest paid once its chapter has 6 stars.
    [Fact]
    public void LevelSelectShowsChaptersStarsAndPaysAChest()
    {
        var play = ToLevelSelect(Play.Seeded("1132=7", "1134=3", "1135=3"));
        Assert.Contains("zhangjieLabel  \"普通二\"", play.Show("UI Root/Panel_XuanGuan/topBar"));
        play.Do("Left", "wait 1.2");
        string select = play.Show("UI Root/Panel_XuanGuan");
        Assert.Contains("zhangjieLabel  \"普通一\"", select);
        Assert.Contains("Label_starNum  \"X6\"", select);
        Assert.Matches(@"btn_level1\s+star1  sprite JinStar", select);
        play.Do("Down", "Left", "Left", "Ok", "wait 0.1");
        Assert.Contains("\"获得：金币X1000\"", play.Show("UI Root/PanelTiShi"));
        Assert.Equal(3000, play.Saved(1001));
        Assert.Equal(2, play.Saved(1214));
        Assert.Empty(Engine.Errors);

        // Left from level 1 wraps to level 30 on the fifth chapter's page.
        play = ToLevelSelect(new Play());
        play.Do("Left", "wait 1.2");
        Assert.Contains("zhangjieLabel  \"普通五\"", play.Show("UI Root/Panel_XuanGuan/topBar"));
        Assert.Equal(-4 * 1280f, GameObject.Find("UI Root/Panel_XuanGuan/midBar/pos").transform.localPosition.x);
    }

    // The challenge tabs show only once level 30 has a star; the select then opens in challenge mode.
    [Fact]
    public void ChallengeModeOnlyAfterLevel30()
    {
        var play = ToLevelSelect(Play.Seeded("1132=30", "1171=1"));
        Assert.Contains("\"挑战一\"", play.Show("UI Root/Panel_XuanGuan/topBar"));
        play.Do("Up", "Ok", "wait 0.6");
        Assert.Contains("\"普通一\"", play.Show("UI Root/Panel_XuanGuan/topBar"));

        play = ToLevelSelect(Play.Seeded("1132=29"));
        play.Do("Up");
        Assert.Contains("button 42", Screen(play));
    }

    // A level not yet cleared opens the NPC talk; keys go through its lines to the popup.
    [Fact]
    public void NewLevelTalksBeforeThePopup()
    {
        var play = ToLevelSelect(new Play());
        play.Do("Ok", "wait 0.4");
        Assert.Contains("Label_neirong  \"马上就快到达目的地了", play.Show("UI Root/Panel_XuanGuanDuiHua"));
        play.Do("Ok", "Ok", "wait 0.4");
        Assert.Contains("Label_name  \"奇奇\"", play.Show("UI Root/Panel_XuanGuanDuiHua"));
        for (int i = 0; i < 6; i++) play.Do("Ok", "wait 0.4");
        Assert.Contains("screen UILevelMessage", Screen(play));
        Assert.Empty(Engine.Errors);
    }

    // A cleared level opens its popup at once; a VIP sweeps it for stamina.
    [Fact]
    public void ClearedLevelPopupAndSweep()
    {
        var play = ToLevelSelect(Play.Seeded("1132=2", "1134=3", "1006=1"));
        play.Do("Left", "Ok", "wait 0.6");
        string popup = play.Show("UI Root/PanelLevelMessage");
        Assert.Contains("star3  sprite JinStar", popup);
        Assert.Contains("\"分数达到1000\"", popup);
        Assert.Contains("num1  \"X400\"", popup);
        play.Do("Right", "Ok", "wait 0.1");
        Assert.Contains("获得金币400个", play.Show("UI Root/PanelTiShi"));
        Assert.Equal(2400, play.Saved(1001));
        Assert.Equal(19, play.Saved(1004));
        Assert.Equal(1, play.Saved(1019));
        Assert.Empty(Engine.Errors);
    }

    // Sweeping needs VIP and a level below the frontier; a refused sweep takes nothing.
    [Fact]
    public void SweepNeedsVipAndAClearedLevel()
    {
        var play = ToLevelSelect(Play.Seeded("1132=2", "1134=3"));
        play.Do("Left", "Ok", "wait 0.6", "Right", "Ok", "wait 0.1");
        Assert.Contains("激活VIP后才可以扫荡哦", play.Show("UI Root/PanelTiShi"));

        play = ToLevelSelect(Play.Seeded("1132=2", "1134=3", "1006=1"));
        for (int i = 0; i < 6; i++) play.Do("Ok", "wait 0.4");
        play.Do("Right", "Ok", "wait 0.1");
        Assert.Contains("请先通过关卡", play.Show("UI Root/PanelTiShi"));
        Assert.Equal(2000, play.Saved(1001));
        Assert.Equal(20, play.Saved(1004));
    }

    // A locked level and a level without stamina are refused.
    [Fact]
    public void LockedLevelOrNoStaminaIsRefused()
    {
        var play = ToLevelSelect(new Play());
        play.Do("Right", "Ok", "wait 0.1");
        Assert.Contains("请先通过上一关", play.Show("UI Root/PanelTiShi"));

        play = ToLevelSelect(Play.Seeded("1004=0|1"));
        play.Do("Ok", "wait 0.1");
        Assert.Contains("体力不足", play.Show("UI Root/PanelTiShi"));
        Assert.Contains("20钻石兑换50体力", play.Show("UI Root/PanelErCi"));
    }

    // Buy an item, see the bonus, visit the hero and back, Go: stamina and coins saved.
    [Fact]
    public void PreBattleBuysAndGoSpendsStamina()
    {
        var play = ToLevelSelect(Play.Seeded("1132=2", "1134=3", "1074=1"));
        play.Do("Left", "Ok", "wait 0.6", "Ok", "wait 0.6");
        play.Do("Left", "Up", "Up", "Up", "Ok", "wait 0.6");
        string panel = play.Show("UI Root/Panel_ZhanQianZhunBei");
        Assert.Contains("coinNumLabel  \"1200\"", panel);
        Assert.Contains("Sprite_buy", panel);
        // 8% of hero and account, 2% of the companion in slot 1 while slots 2 and 3 are empty
        Assert.Contains("Label_ScoreAdd  \"10%\"", panel);
        play.Do("Right", "Right", "Ok", "wait 0.6");
        Assert.Contains("screen UIJueSe", Screen(play));
        play.Do("Escape", "wait 0.6");
        Assert.Contains("screen UIZhanQian  button 12", Screen(play));
        play.Do("Down", "Ok");
        Assert.Contains("scene Loading", Screen(play));
        Assert.Equal(19, play.Saved(1004));
        Assert.Equal(1200, play.Saved(1001));
        play.Do("wait 6");
        Assert.Contains("scene Game", Screen(play));
        Assert.Empty(Engine.Errors);
    }

    // A bonus level (31) takes no stamina and is played once a day; coins spent before it are kept.
    [Fact]
    public void BonusLevelTakesNoStaminaOncePerDay()
    {
        var play = ToLevelSelect(Play.Seeded("1132=2", "1134=3"));
        play.Do("Up", "Ok", "wait 0.6");
        Assert.Contains("zhiXianLevel", play.Show("UI Root/PanelLevelMessage"));
        play.Do("Ok", "wait 0.6", "Left", "Up", "Up", "Up", "Ok", "wait 0.6", "Right", "Down", "Ok");
        Assert.Contains("scene Loading", Screen(play));
        Assert.Equal(1200, play.Saved(1001));
        Assert.Equal(20, play.Saved(1004));

        play = ToLevelSelect(Play.Seeded("1132=2", "1134=3", "1140=1", "1000=" + DateTime.Now.DayOfYear));
        play.Do("Up", "Ok", "wait 0.1");
        Assert.Contains("明天再来挑战吧", play.Show("UI Root/PanelTiShi"));
    }

    // Rank and rewards, the daily claim (once), the rewards list, Go into endless.
    [Fact]
    public void EndlessHubClaimsAndGoes()
    {
        var play = Play.Seeded("1132=7").ToMenu();
        play.Do("Escape", "wait 0.6", "Down", "Ok", "wait 0.6");
        string hub = play.Show("UI Root/Panel_wuJin");
        Assert.Contains("sprite 黄金三", hub);
        Assert.Contains("\"0/1000\"", hub);
        Assert.Contains("\"今日还可获得5个宝箱\"", hub);
        play.Do("Left", "Ok", "wait 0.1");
        Assert.Contains("获得:钻石5个，金币500个", play.Show("UI Root/PanelTiShi"));
        Assert.Equal(2500, play.Saved(1001));
        Assert.Equal(55, play.Saved(1002));
        play.Do("wait 2", "Ok", "wait 0.1");
        Assert.Contains("明天在来哦", play.Show("UI Root/PanelTiShi"));
        play.Do("wait 2", "Left", "Ok", "wait 0.6");
        Assert.Contains("screen UIWuJinLieBiao", Screen(play));
        play.Do("Ok", "wait 0.6", "Right", "Right", "Ok", "wait 0.6");
        Assert.Contains("Sprite_BuyDaojuBg6", play.Show("UI Root/Panel_ZhanQianZhunBei"));
        play.Do("Ok", "wait 6");
        Assert.Contains("juliLabel", play.Show("UI Root/Panel_Game"));
        Assert.Equal(19, play.Saved(1004));
        Assert.Empty(Engine.Errors);
    }

    // The loading screen shows a tip and fills its bar to full, then the next scene comes.
    [Fact]
    public void LoadingFillsTheBarIntoTheGame()
    {
        var play = ToLevelSelect(Play.Seeded("1132=2", "1134=3"));
        play.Do("Left", "Ok", "wait 0.6", "Ok", "wait 0.6", "Ok", "wait 2");
        string loading = play.Show("UI Root/Loading");
        Assert.Contains("tipsLabel  \"Tips:", loading);
        string bar = "";
        for (int i = 0; i < 150 && loading.StartsWith("scene Loading"); i++)
        {
            bar = Regex.Match(loading, "slider  value (.*)").Groups[1].Value;
            play.Do("wait 0.03");
            loading = play.Show("UI Root/Loading");
        }
        Assert.Equal("1", bar);
        Assert.StartsWith("scene Game", loading);
        Assert.Empty(Engine.Errors);
    }

    // A lost run of level 1 (revive declined) shows no reward and leaves level 2 locked.
    [Fact]
    public void LostRunKeepsTheNextLevelLocked()
    {
        var play = ToLevelSelect(new Play());
        for (int i = 0; i < 10; i++) play.Do("Ok", "wait 0.4");
        play.Do("wait 0.2", "Ok", "wait 20", "Escape", "wait 8");
        string results = play.Show("UI Root/PanelWinOrLost");
        Assert.Contains("TishiLabel  \"线索不够", results);
        Assert.DoesNotContain("num1", results);
        Assert.Equal(1, play.Saved(1132));
        Assert.Equal(0, play.Saved(1134));
        Assert.Equal(2000, play.Saved(1001));
    }

    // An account level raised by a won level shows its popup on the level select, once.
    [Fact]
    public void AccountLevelUpPopup()
    {
        var play = ToLevelSelect(Play.Seeded("1131=2", "1244=1"));
        string popup = play.Show("UI Root/PanelLVUp");
        Assert.Matches(@"Sprite_ShengJiQianLvBg\s+Label  ""1""", popup);
        Assert.Matches(@"Sprite_ShengJiHouLvBg\s+Label  ""2""", popup);
        play.Do("Ok", "wait 0.6");
        Assert.Contains("screen UIXuanGuan", Screen(play));
        Assert.Equal(2, play.Saved(1244));
        Assert.Empty(Engine.Errors);
    }
}
