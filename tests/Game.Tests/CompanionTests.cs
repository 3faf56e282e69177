using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Lucky draw, reward popup, VIP, companion list, companion detail, collection.
public class CompanionTests : IDisposable
{
    // No path may throw in the game's scripts.
    public void Dispose()
    {
        Assert.Empty(Engine.Errors);
    }

    // From the main menu (cursor on 18) to each screen's button.
    static readonly string[] Lucky = { "Left", "Down" };
    static readonly string[] Friends = { "Left", "Down", "Left" };
    static readonly string[] Vip = { "Left", "Down", "Right", "Right" };

    static readonly string[] names =
        { "小胖", "小勇", "小智", "小静", "小闯", "蒋梦雪", "何君道", "李斌", "黄景", "张表", "小美", "小艳", "王兢业", "李勇", "小圆", "小兰", "华摩斯侦探", "警长", "哮天" };

    // A new game whose save first holds the given records (Play.Seeded), opened on a main-menu screen.
    static Play Open(string[] keys, params string[] records)
    {
        var play = Play.Seeded(records).ToMenu();
        play.Do("Escape", "wait 0.6");
        play.Do(keys);
        play.Do("Ok", "wait 0.6");
        return play;
    }

    static void Pay()
    {
        GameObject.Find("SbyPort").GetComponent<SbyPort>().successPay("");
    }

    // The free pull first, then a five coin pull and a diamond pull fill their lucky bars.
    [Fact]
    public void LuckyDrawTakesFreeCoinAndDiamondPulls()
    {
        var play = Open(Lucky, "1001=10000", "1002=300");
        Assert.Contains("coinLabel  \"免费\"", play.Show("UI Root/PanelChouJiang/TextureBg/niuDanjiCoin/coinBg1"));
        play.Do("Ok", "wait 2.5", "Ok", "wait 0.6", "Right", "Ok", "wait 2.5");
        string five = play.Show("UI Root/PanelHuoDe");
        Assert.Contains("Sprite1", five);
        Assert.Contains("Sprite5", five);
        play.Do("Ok", "wait 0.6", "Right", "Ok", "wait 2.5", "Ok", "wait 0.6");
        Assert.Contains("coinLabel  \"1000\"", play.Show("UI Root/PanelChouJiang/TextureBg/niuDanjiCoin/coinBg1"));
        Assert.Contains("value 0.6", play.Show("UI Root/PanelChouJiang/TextureBg/niuDanjiCoin/jinDuTiaoBg"));
        Assert.Contains("value 0.05", play.Show("UI Root/PanelChouJiang/TextureBg/niuDanjiZuanshi/jinDuTiaoBg"));
        Assert.Equal(7, play.Saved(1093));
    }

    // The reward popup shows the draw; Escape takes it away, back to the draw's button.
    [Fact]
    public void RewardPopupGoesBackToTheScreenItCameFrom()
    {
        var play = Open(Lucky);
        play.Do("Ok", "wait 2.5");
        string popup = play.Show("UI Root/PanelHuoDe");
        Assert.StartsWith("scene UI  screen UIShowJiangLi", popup);
        Assert.Contains("Label_Message  \"   ", popup);
        Assert.Contains("Sprite3  sprite ", popup);
        play.Do("Escape", "wait 1.2");
        Assert.Equal("scene UI  screen UILucky  button 0\n(no active UI Root/PanelHuoDe)\n", play.Show("UI Root/PanelHuoDe"));
    }

    // Perks of the saved VIP level; buying VIP asks the platform and grants nothing until it pays.
    [Fact]
    public void VipShowsItsLevelPerksAndBuysOnlyWhenPaid()
    {
        var play = Open(Vip, "1007=2");
        string vip = play.Show("UI Root/PanelVip");
        Assert.Contains("LvLabel  \"2\"", vip);
        Assert.Contains("tequan1\n          Label  \"30\"", vip);
        Assert.Contains("tequan8\n          Label  \"7\"", vip);
        play.Do("Ok", "wait 0.6");
        Assert.Contains("\"是否使用10元激活VIP\"", play.Show("UI Root/PanelErCi"));
        Assert.Equal("platform: pay(9)\n", play.Do("Ok", "wait 0.6"));
        Assert.Contains("LabelCanUp  \"充值10元成为VIP\"", play.Show("UI Root/PanelVip"));
        Assert.Equal(0, play.Saved(1006));
        Pay();
        play.Do("wait 0.1");
        Assert.Contains("LabelCanUp  \"充值10元升级VIP\"", play.Show("UI Root/PanelVip"));
        Assert.Equal(1, play.Saved(1006));

        var top = Open(Vip, "1006=1", "1007=3");
        Assert.Contains("LabelCanUp  \"已满级\"", top.Show("UI Root/PanelVip"));
        Assert.Contains("vip等级已满", top.Do("Ok", "wait 0.1", "show UI Root/PanelTiShi"));
    }

    // A card with enough shards sorts first; Ok on it summons that companion.
    [Fact]
    public void CompanionListSummonsTheCardUnderTheCursor()
    {
        var play = Open(Friends, "1028=10");
        play.Do("Up", "Left", "Left", "Left");
        Assert.Contains("\"点击召唤伙伴\"", play.Show("UI Root/PanelFriends/midBar/Scroll View/Grid/friend_xiaoJing"));
        play.Do("Ok", "wait 0.6");
        Assert.Contains("Label_Message  \"小伙伴：小静\"", play.Show("UI Root/PanelHuoDe"));
        play.Do("Ok", "wait 0.6");
        Assert.StartsWith("scene UI  screen UIFriend  button 5", play.Show());
        Assert.Equal(1, play.Saved(1027));
        Assert.Equal(0, play.Saved(1028));
    }

    // At each scroll step (and after the wrap) the card under the slot is the one that opens.
    [Fact]
    public void CompanionListPicksTheRightCardAtEveryScrollStep()
    {
        var play = Open(Friends);
        play.Do("Up");
        for (int step = 0; step <= 16; step++)
        {
            play.Do("Ok", "wait 0.6");
            string name = step < 16 ? names[step + 3] : names[0];
            Assert.Contains("LabelName  \"" + name + "\"", play.Show("UI Root/PanelFriendMessage/bg/SpriteBgLeft/LabelName"));
            play.Do("Escape", "wait 0.6", "Right");
        }
    }

    // A slot shows its companion's level (companion 19 too); shards past the top level become coins.
    [Fact]
    public void CompanionSlotShowsTheLevelAndMaxLevelShardsBecomeCoins()
    {
        var play = Open(Friends, "1071=3", "1072=1", "1074=19", "1026=5", "1027=1", "1028=3");
        string slot = play.Show("UI Root/PanelFriends/downBar/NowUse1");
        Assert.Contains("nameLabel  \"哮天\"", slot);
        Assert.Contains("SpriteBg  sprite 5", slot);
        Assert.Contains("coinNumLabel  \"2300\"", play.Show("UI Root/PanelFriends/upBar"));
    }

    // Level up with shards, equip into the first free slot and out again, the shard pack
    // (granted only when paid), and Escape back to the list.
    [Fact]
    public void CompanionDetailLevelsUpEquipsAndClosesBack()
    {
        var play = Open(Friends, "1027=1", "1028=20", "1018=1", "1074=1");
        play.Do("Up", "Left", "Left", "Left", "Ok", "wait 0.6");
        Assert.Contains("LabelName  \"小静\"", play.Show("UI Root/PanelFriendMessage"));
        play.Do("Ok", "wait 0.6");
        Assert.Contains("SpriteBgLeft  sprite 3", play.Show("UI Root/PanelFriendMessage"));
        Assert.Equal(2, play.Saved(1026));
        play.Do("Down", "Ok", "wait 0.6");
        Assert.Equal(4, play.Saved(1075));
        Assert.Contains("Label  \"退场\"", play.Show("UI Root/PanelFriendMessage/bg/btn_onOroff"));
        play.Do("Ok", "wait 0.6");
        Assert.Equal(0, play.Saved(1075));
        play.Do("Ok", "wait 0.6", "Up", "Ok", "wait 0.6");
        Assert.Contains("\"是否使用10元购买碎片礼包\"", play.Show("UI Root/PanelErCi"));
        play.Do("Ok", "wait 0.6");
        Assert.Contains("pay(10)", AndroidJavaObject.Calls);
        Assert.Contains("downJinDuBg  value 0\n", play.Show("UI Root/PanelFriendMessage"));
        Pay();
        play.Do("Escape", "wait 0.6");
        Assert.StartsWith("scene UI  screen UIFriend  button 5", play.Show());
        Assert.Contains("Label  \"100/30\"", play.Show("UI Root/PanelFriends/midBar/Scroll View/Grid/friend_xiaoJing"));
        string slot = play.Show("UI Root/PanelFriends/downBar/NowUse2");
        Assert.Contains("nameLabel  \"小静\"", slot);
        Assert.Contains("SpriteBg  sprite 3", slot);
    }

    // 19 cards, owned or not by their shard bars; summon from it, a detail, back by Escape.
    [Fact]
    public void CollectionShowsTheCardsSummonsAndOpensDetails()
    {
        var play = Open(Friends, "1019=10", "1027=1", "1028=5");
        play.Do("Down", "Ok", "wait 0.6");
        string cards = play.Show("UI Root/PanelTuJian");
        Assert.Equal(19, cards.Split('\n').Count(l => l.Trim().StartsWith("friend_")));
        string xiaoPang = play.Show("UI Root/PanelTuJian/TextureBg/Scroll View/Grid/friend_xiaoPang");
        Assert.Contains("SpriteBg  sprite 1", xiaoPang);
        Assert.Contains("nameLabel  \"小胖\"", xiaoPang);
        Assert.Contains("friendSprite  sprite 小胖", xiaoPang);
        Assert.Contains("jindutiao  value 1", xiaoPang);
        Assert.Contains("Label  \"10/10\"", xiaoPang);
        Assert.Contains("Label  \"5/20\"", cards);
        play.Do("Ok", "wait 0.6");
        Assert.Contains("Label_Message  \"小伙伴：小胖\"", play.Show("UI Root/PanelHuoDe"));
        play.Do("Ok", "wait 0.6");
        Assert.StartsWith("scene UI  screen UITujian  button 0", play.Show());
        Assert.Equal(1, play.Saved(1018));
        play.Do("Right", "Right", "Right", "Ok", "wait 0.6");
        Assert.Contains("LabelName  \"小静\"", play.Show("UI Root/PanelFriendMessage"));
        play.Do("Escape", "wait 0.6");
        Assert.StartsWith("scene UI  screen UITujian  button 3", play.Show());
        play.Do("Escape", "wait 0.6");
        Assert.StartsWith("scene UI  screen UIFriend  button 3", play.Show());
    }
}
