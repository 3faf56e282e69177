using System;
using System.IO;
using UnityEngine;
using Xunit;

// Start, main menu, sign-in, account and settings, save, platform calls.
public class MenuTests
{
    // Logo, animated start screen with its title letters, into the menu with the saved hero,
    // coins, diamonds, stamina (sign-in on top on a new day).
    [Fact]
    public void StartReachesTheMenuWithTheSavedValues()
    {
        var play = new Play();
        Assert.Contains("screen UILogo ", play.Do("wait 1", "show"));
        Assert.Contains("ji  sprite ji", play.Do("wait 3", "Ok", "wait 2.7", "show UI Root/PanelStartAnim"));
        string screen = play.Do("Ok", "wait 1", "show UI Root/PanelGongNeng");
        Assert.Contains("screen UIQiandao ", screen);
        Assert.Contains("jueseName  \"峥嵘\"", screen);
        Assert.Contains("coinNumLabel  \"2000\"", screen);
        Assert.Contains("zuanshiNumLabel  \"50\"", screen);
        Assert.Contains("tiliNumLabel  \"20/20\"", screen);
        Assert.Empty(Engine.Errors);
    }

    // Every hub button opens its screen (endless, still locked, a tip) and Escape comes back;
    // the lucky draw's red dot is lit (a free draw), the others are not. Keys from the previous button.
    [Fact]
    public void EveryHubButtonOpensItsScreen()
    {
        var play = new Play().ToMenu();
        play.Do("Escape", "wait 1");
        string bar = play.Show("UI Root/PanelGongNeng/downBar");
        Assert.Contains("btn_choujiang\n    Sprite  sprite -", bar);
        Assert.DoesNotContain("btn_renwu", bar);
        string[,] walk =
        {
            { "Right Up", "UILvMessage" }, { "Right", "UIErCi" }, { "Right", "UILiBao" }, { "Right", "UIErCi" },
            { "Right", "UISet" }, { "Down Right", "UILiBao" }, { "Down", "UILiBao" }, { "Down", "UILiBao" },
            { "Down", "UILiBao" }, { "Down", "UILiBao" }, { "Up Right", "UIJueSe" }, { "Down Left", "UIFriend" },
            { "Right", "UILucky" }, { "Right", "UIStore" }, { "Right", "UIVip" }, { "Right", "UITask" },
            { "Right", "UIChengJiu" }, { "Up Up", "UIXuanGuan" }, { "Down", "UIGongneng" }, { "Down Down", "UIStarNoAnim" },
        };
        for (int i = 0; i < walk.GetLength(0); i++)
        {
            play.Do(walk[i, 0].Split(' '));
            int button = UISelect.btn_num;
            string shown = play.Do("wait 0.6", "Ok", "wait 0.6", "show UI Root/PanelTiShi");
            Assert.Contains("screen " + walk[i, 1] + " ", shown);
            if (button == 19) Assert.Contains("完成剧情模式第一章节后才能进入哦", shown);
            if (button == 5) break;
            Assert.Contains("screen UIGongneng  button " + button + "\n", play.Do("Escape", "show UI Root/PanelSelect"));
        }
        Assert.Empty(Engine.Errors);
    }

    // Stamina regeneration: below the ceiling the menu counts down and the shown stamina
    // rises by one a minute; the point is saved and read back on the next start.
    [Fact]
    public void StaminaRisesOnTheMenuAndIsKept()
    {
        var play = Play.Seeded("1004=15|1").ToMenu();
        string bar = play.Do("Escape", "wait 1", "show UI Root/PanelGongNeng/topBar/tiliBg");
        Assert.Contains("tiliNumLabel  \"15/20\"", bar);
        Assert.Contains("timeLabel  \"00:", bar);
        Assert.Contains("tiliNumLabel  \"16/20\"", play.Do("wait 50", "show UI Root/PanelGongNeng/topBar/tiliBg"));
        Assert.Equal(16, play.Saved(1004));
        Assert.Contains("tiliNumLabel  \"16/20\"", new Play(play.SaveDir).ToMenu().Show("UI Root/PanelGongNeng/topBar/tiliBg"));
    }

    // The day's reward is added and shown, the panel reads signed and closes itself.
    [Fact]
    public void SignInGivesTheDaysRewardAndClosesItself()
    {
        var play = new Play().ToMenu();
        string screen = play.Do("Ok", "wait 0.5", "show UI Root");
        Assert.Contains("btn_qiandao\n        Label  \"已签到\"", screen);
        Assert.Contains("Label_message  \"获得2000金币\"", screen);
        Assert.Contains("coinNumLabel  \"4000\"", play.Do("wait 5", "show UI Root/PanelGongNeng"));
        Assert.Contains("screen UIGongneng  button 18", play.Show("UI Root/PanelGongNeng"));
        Assert.Equal(1, play.Saved(1015));
        Assert.Equal(1, play.Saved(1016));
        Assert.Empty(Engine.Errors);
    }

    // The sign-in's VIP message: a VIP member gets the doubled reward and its message; from level 7 a
    // player without VIP is offered it (no payment asked until confirmed).
    [Fact]
    public void SignInVipMessage()
    {
        var vip = Play.Seeded("1006=1|0").ToMenu();
        Assert.Contains("Label_message  \"获得4000金币\"", vip.Do("Ok", "wait 0.5", "show UI Root/PanelTiShi"));
        Assert.Contains("coinNumLabel  \"6000\"", vip.Do("wait 5", "show UI Root/PanelGongNeng"));

        var later = Play.Seeded("1132=7|0").ToMenu();
        string offer = later.Do("Ok", "wait 0.5", "show UI Root/PanelErCi");
        Assert.Contains("screen UIErCi ", offer);
        Assert.Contains("激活VIP将获得更多奖励", offer);
        Assert.Empty(AndroidJavaObject.Calls);
    }

    // Account panel, music on/off, help and back, the quit dialog from the start screen.
    [Fact]
    public void AccountSettingsHelpAndQuit()
    {
        var play = new Play().ToMenu();
        string account = play.Do("Escape", "wait 1", "Right", "Up", "wait 0.6", "Ok", "wait 0.6", "show UI Root/PanelLvMessageAndSet");
        Assert.Contains("now_lv  \"Lv.1\"", account);
        Assert.Contains("next_tiliMax  \"25\"", account);
        string set = play.Do("Escape", "wait 0.6", "Right", "Right", "Right", "Right", "wait 0.6", "Ok", "wait 0.6", "show UI Root/PanelLvMessageAndSet");
        Assert.Contains("screen UISet ", set);
        Assert.Contains("btn_music  sprite 42", set);
        Assert.Contains("btn_music  sprite 52", play.Do("Ok", "wait 0.6", "show UI Root/PanelLvMessageAndSet"));
        Assert.Contains("screen UIHelp ", play.Do("Down", "wait 0.6", "Ok", "wait 0.6", "show UI Root/PanelSelect"));
        Assert.Contains("screen UISet  button 1", play.Do("Escape", "wait 0.6", "show UI Root/PanelSelect"));
        string quit = play.Do("Escape", "wait 0.6", "Escape", "wait 0.6", "Escape", "wait 0.6", "show UI Root/PanelErCi");
        Assert.Contains("Label_message  \"是否退出游戏\"", quit);
        Assert.Contains("screen UIStarNoAnim ", play.Do("Escape", "wait 0.6", "show UI Root/PanelSelect"));
        play.Do("Escape", "wait 0.6", "Ok");
        Assert.True(Engine.QuitRequested);
        Assert.Empty(Engine.Errors);
    }

    // Through the exit dialog: quitting saves what changed since the last save (a hero
    // level-up, saved by nothing else), and the next start shows it.
    [Fact]
    public void QuittingThroughTheDialogSaves()
    {
        var play = Play.Seeded("1000=" + DateTime.Now.DayOfYear, "1015=1").ToMenu();
        play.Do("Left", "Ok", "wait 0.6", "Ok", "wait 0.6", "Escape", "wait 1", "Escape", "wait 1", "Escape", "wait 1", "Ok");
        Assert.True(Engine.QuitRequested);

        var again = new Play(play.SaveDir).ToMenu();
        Assert.Contains("coinNumLabel  \"0\"", again.Show("UI Root/PanelGongNeng"));
        Assert.Contains("Label_lvNum  \"2/5\"", again.Do("Left", "Ok", "wait 0.6", "show UI Root/PanelJueSe"));
        Assert.Empty(Engine.Errors);
    }

    // At the last account level the panel shows the level and no next level (the tables end there).
    [Fact]
    public void AccountPanelAtTheLastLevel()
    {
        var play = Play.Seeded("1131=30|0").ToMenu();
        string account = play.Do("Escape", "wait 1", "Right", "Up", "wait 0.6", "Ok", "wait 0.6", "show UI Root/PanelLvMessageAndSet");
        Assert.Contains("now_lv  \"Lv.30\"", account);
        Assert.Contains("now_tiliMax  \"165\"", account);
        Assert.DoesNotContain("next_lv", account);
        Assert.Empty(Engine.Errors);
    }

    // What changed is saved and read back on the next start (same day: no sign-in);
    // Delete wipes the save, the game goes on saving, and the next start begins anew.
    [Fact]
    public void SavedValuesComeBackAndDeleteWipesThem()
    {
        var play = new Play().ToMenu();
        play.Do("Ok", "wait 6");
        Assert.Equal(4000, play.Saved(1001));

        var again = new Play(play.SaveDir).ToMenu();
        Assert.Contains("screen UIGongneng ", again.Show("UI Root/PanelGongNeng"));
        Assert.Contains("coinNumLabel  \"4000\"", again.Show("UI Root/PanelGongNeng"));
        again.Do("Delete", "wait 1");
        Assert.Empty(Engine.Errors);
        Assert.Equal(0, again.Saved(1015));

        var fresh = new Play(play.SaveDir).ToMenu();
        Assert.Contains("screen UIQiandao ", fresh.Show("UI Root/PanelGongNeng"));
        Assert.Contains("coinNumLabel  \"2000\"", fresh.Show("UI Root/PanelGongNeng"));
    }

    // A gift pack from the hub's left bar shows its price, and its purchase
    // only asks the platform (the host prints the request); nothing is granted until the platform's
    // successPay, which applies it and saves; cancelPay grants nothing; setVersion shows in the
    // settings; exit ends the game.
    [Fact]
    public void PlatformCallsInTheMenus()
    {
        var play = new Play().ToMenu();
        SbyPort port = GameObject.Find("SbyPort").GetComponent<SbyPort>();
        port.setVersion("2.5");
        play.Do("Escape", "wait 1", "Down", "Down", "Right", "wait 0.6", "Ok", "wait 0.6");
        Assert.Contains("xianjia  \"5元\"", play.Show("UI Root/PanelLiBao"));
        Assert.Contains("\"是否使用5元获得金币大礼包\"", play.Do("Ok", "wait 0.6", "show UI Root/PanelErCi"));
        Assert.Equal("platform: pay(8)\n", play.Do("Ok", "wait 1"));
        port.cancelPay("");
        Assert.Contains("coinNumLabel  \"2000\"", play.Do("Escape", "wait 1", "show UI Root/PanelGongNeng"));
        Assert.Equal(2000, play.Saved(1001));

        port.successPay("");
        Assert.Contains("coinNumLabel  \"105000\"", play.Do("wait 0.1", "show UI Root/PanelGongNeng"));
        Assert.Equal(105000, play.Saved(1001));

        Assert.Contains("Label_ver  \"Ver :2.5\"", play.Do("Down", "Left", "Left", "wait 0.6", "Ok", "wait 0.6", "show UI Root/PanelLvMessageAndSet"));
        port.exit();
        Assert.True(Engine.QuitRequested);
        Assert.Empty(Engine.Errors);
    }
}
