using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The Game scene, entered by keys from the main menu: a level run, a boss level, endless mode,
// companions, pause and death.
public class RunTests
{
    // Level 1 from the countdown to the results - HUD, slide, jump and double jump
    // over the two gaps, coins and clues, the finish; stars, reward, level 2 unlocked, all kept into
    // the next start.
    [Fact]
    public void LevelOneRunsFromTheCountdownToTheResults()
    {
        var play = EnterRun(new Play());
        Until(play, () => play.Show("UI Root/TiShiMenu").Contains("sprite 3"), 6);
        Until(play, () => play.Show("UI Root/TiShiMenu").Contains("sprite Start"), 2);
        string hud = play.Show("UI Root/Panel_Game");
        Assert.Contains("renwuName1  \"分数达到\"", hud);
        Assert.Contains("renwuLabel1  \"1000\"", hud);
        Assert.Contains("renwuLabel2  \"0/2\"", hud);
        Assert.Contains("hp2  sprite hp", hud);
        Assert.DoesNotContain("hp3", hud);

        Until(play, () => Progress(play) >= 0.19f, 9);
        play.Do("Up", "wait 0.2");
        Assert.Contains("anim JUMP ", play.Show("player(Clone)"));
        Until(play, () => Progress(play) >= 0.37f, 4);
        play.Do("Up", "wait 0.3", "Up", "wait 0.1");
        Assert.Contains("anim JUMP_2", play.Show("player(Clone)"));
        Until(play, () => Ahead(play, "shuzhu") < -1.5f, 4);
        play.Do("hold Down", "wait 0.3");
        Assert.Contains("anim DOWN", play.Show("player(Clone)"));
        Until(play, () => Ahead(play, "shuzhu") < -4.5f, 2);
        Assert.Contains("anim DOWN  at -3.5,", play.Show("player(Clone)"));
        play.Do("release Down", "wait 0.3");
        Assert.Contains("anim RUN", play.Show("player(Clone)"));
        Assert.True(Number(play.Show("UI Root/Panel_Game/topBarLeft"), "scoreLabel") > 0);

        Until(play, () => play.Show("Main Camera").StartsWith("scene UI"), 20);
        play.Do("wait 1");
        string results = play.Show("UI Root/PanelWinOrLost");
        Assert.Contains("star3  sprite JinStar", results);
        Assert.Contains("\"搜集线索2\"", results);
        Assert.Contains("num1  \"X400\"", results);
        Assert.Equal(2400, play.Saved(1001));
        Assert.Equal(2, play.Saved(1132));
        Assert.Equal(3, play.Saved(1134));
        play.Do("Ok", "wait 0.6");
        Assert.Contains("screen UIXuanGuan  button 1", play.Show("UI Root/Panelceshi"));

        play = new Play(play.SaveDir).ToMenu();
        Assert.Contains("coinNumLabel  \"2400\"", play.Show("UI Root/PanelGongNeng"));
        Assert.Contains("tiliNumLabel  \"19/20\"", play.Show("UI Root/PanelGongNeng"));
        Assert.Empty(Engine.Errors);
    }

    // Level 1 standing under the hanging pillar: it pushes the runner back until x -7 ends the run.
    [Fact]
    public void APillarPushesAStandingRunnerBack()
    {
        var play = EnterRun(new Play());
        Until(play, () => Progress(play) >= 0.19f, 15);
        play.Do("Up");
        Until(play, () => Progress(play) >= 0.37f, 4);
        play.Do("Up", "wait 0.3", "Up");
        Until(play, () => Ahead(play, "shuzhu") < -3.5f, 6);
        Assert.True(Number(play.Show("player(Clone)"), "at") < -3.8f);
        Until(play, () => play.Show("UI Root/Panel_Stop_fuhuo").Contains("jiageLabel"), 4);
        Assert.Empty(Engine.Errors);
    }

    // Level 11: a spiked ball takes a heart from a standing runner, not from one that jumps it;
    // level 4: ground spikes take one from a standing runner.
    [Fact]
    public void BallsAndSpikesHurtAStandingRunnerNotAJumpingOne()
    {
        var play = EnterRun(Play.Seeded("1132=11"));
        Until(play, () => Ahead(play, "ciqiu") < -3.5f, 30);
        Assert.Contains("hp1  sprite hp", play.Show("UI Root/Panel_Game/topBarLeft"));
        Assert.DoesNotContain("hp2", play.Show("UI Root/Panel_Game/topBarLeft"));
        Until(play, () => Ahead(play, "ciqiu") > 0, 4);
        Until(play, () => Ahead(play, "ciqiu") < -2f, 20);
        play.Do("Up");
        Until(play, () => Ahead(play, "ciqiu") < -5f, 3);
        Assert.Contains("hp1  sprite hp", play.Show("UI Root/Panel_Game/topBarLeft"));

        play = EnterRun(Play.Seeded("1132=4"));
        Until(play, () => Ahead(play, "dici") < -3.5f, 30);
        Assert.DoesNotContain("hp2", play.Show("UI Root/Panel_Game/topBarLeft"));
        Assert.Empty(Engine.Errors);
    }

    // Level 12: bombs sent back with Return, two quick attacks as the card wave comes, then a slide
    // held under it keeps both hearts.
    [Fact]
    public void ASlideAfterAttacksPassesUnderTheCards()
    {
        var play = EnterRun(Play.Seeded("1132=12"));
        int sent = 0;
        Until(play, () =>
        {
            if (ReturnBomb(play)) sent++;
            return Ahead(play, "puke") < 2.3f;
        }, 30);
        Assert.True(sent > 0);
        play.Do("Return", "wait 0.1", "Return", "hold Down");
        Until(play, () => Ahead(play, "puke") < -5f, 4);
        play.Do("release Down");
        Assert.Contains("hp2  sprite hp", play.Show("UI Root/Panel_Game/topBarLeft"));
        Assert.Empty(Engine.Errors);
    }

    // Level 9: the road block costs a heart, the potion gives it back.
    [Fact]
    public void AnObstacleTakesAHeartAndThePotionGivesItBack()
    {
        var play = EnterRun(Play.Seeded("1132=9"));
        Until(play, () => play.Show("UI Root/Panel_Game/topBarLeft").Contains("hp2"), 8);
        Until(play, () => !play.Show("UI Root/Panel_Game/topBarLeft").Contains("hp2"), 12);
        Assert.Contains("hp1  sprite hp", play.Show("UI Root/Panel_Game/topBarLeft"));
        Until(play, () => play.Show("UI Root/Panel_Game/topBarLeft").Contains("hp2"), 4);
        Assert.Empty(Engine.Errors);
    }

    // Level 10: the flight item lifts the player over the course until its time runs out.
    [Fact]
    public void TheFlightItemCarriesThePlayer()
    {
        var play = EnterRun(Play.Seeded("1132=10"));
        Until(play, () => play.Show("player(Clone)").Contains("anim FLY  at -3.5,0"), 20);
        Until(play, () => play.Show("player(Clone)").Contains("anim RUN"), 15);
        Assert.Empty(Engine.Errors);
    }

    // Level 37 (one of the levels past 36, reached from level 20's button) runs to its results.
    [Fact]
    public void LevelThirtySevenRunsToItsResults()
    {
        var play = EnterRun(Play.Seeded("1132=20"), "Down");
        var runner = new Runner();
        Until(play, () =>
        {
            runner.Step(play);
            if (play.Show("UI Root/Panel_Stop_fuhuo").Contains("btn_close")) play.Do("Escape");
            return play.Show("Main Camera").StartsWith("scene UI");
        }, 50);
        play.Do("wait 1");
        Assert.Contains("\"1/40\"", play.Show("UI Root/PanelWinOrLost"));
        Assert.Empty(Engine.Errors);
    }

    // Level 6 - the boss runs in and throws bombs; Return as a bomb comes close sends it
    // back, the boss's bar falls, and after the fifth hit the boss dies and the level ends.
    [Fact]
    public void TheBossOfLevelSixIsBeatenWithItsOwnBombs()
    {
        var play = EnterRun(Play.Seeded("1132=6"));
        Until(play, () => play.Show("UI Root/HpCount(Clone)").Contains("value 1"), 12);
        Assert.Contains("anim RUN  at 3.5,", play.Show("boss_zhaobao(Clone)"));
        int sent = 0;
        bool fell = false;
        Until(play, () =>
        {
            if (ReturnBomb(play)) sent++;
            fell |= play.Show("UI Root/HpCount(Clone)").Contains("value 0.8");
            return !play.Show("Main Camera").StartsWith("scene Game");
        }, 50);
        Assert.True(fell);
        Assert.True(sent >= 5);
        Until(play, () => play.Show("Main Camera").StartsWith("scene UI"), 10);
        play.Do("wait 1");
        string results = play.Show("UI Root/PanelWinOrLost");
        Assert.Contains("\"击败boss\"", results);
        Assert.Contains("star2  sprite JinStar", results);
        Assert.Empty(Engine.Errors);
    }

    // Escape pauses (the run stands still under the pause panel) and resumes; restart goes
    // back to level select, and from a new run home goes to the main menu.
    [Fact]
    public void EscapePausesAndThePanelResumesRestartsOrGoesHome()
    {
        var play = EnterRun(new Play());
        Until(play, () => Progress(play) >= 0.02f, 8);
        play.Do("Escape", "wait 0.5");
        Assert.Contains("btn_restart  sprite btn_restart", play.Show("UI Root/Panel_Stop_fuhuo"));
        float paused = Progress(play);
        play.Do("wait 1");
        Assert.Equal(paused, Progress(play));
        play.Do("Escape", "wait 0.5");
        Assert.DoesNotContain("btn_goon", play.Show("UI Root/Panel_Stop_fuhuo"));
        Assert.True(Progress(play) > paused);

        play.Do("Escape", "wait 0.5", "Right", "Right", "Return");
        Until(play, () => play.Show("Main Camera").StartsWith("scene UI"), 8);
        play.Do("wait 0.5");
        Assert.Contains("screen UIXuanGuan", play.Show("Main Camera"));

        Confirm(play);
        Until(play, () => Progress(play) >= 0.02f, 8);
        play.Do("Escape", "wait 0.5", "Right", "Return");
        Until(play, () => play.Show("Main Camera").StartsWith("scene UI"), 8);
        play.Do("wait 0.5");
        Assert.Contains("screen UIGongneng", play.Show("Main Camera"));
        Assert.Empty(Engine.Errors);
    }

    // Level 7 with a rescue flight bought, VIP and a relay: falling uses the flight, then
    // the two free VIP revives, then the relay; the next fall opens the revive panel, whose paid
    // revive reaches the billing stand-in and grants nothing, and declining shows the results.
    [Fact]
    public void FallingUsesFlightFreeRevivesAndRelayBeforeTheUnpaidReviveAndTheResults()
    {
        var play = EnterRun(Play.Seeded("1132=7", "1006=1", "1246=1", "1247=1"));
        string[] messages = { "死亡冲刺500米", "vip免费复活", "伙伴接力" };
        foreach (string message in messages)
            Until(play, () => play.Show("UI Root/Panel_Game/playerMesBg").Contains(message), 40);
        Until(play, () => play.Show("UI Root/Panel_Stop_fuhuo").Contains("jiageLabel  \"2元\""), 10);

        play.Do("Left", "Return", "wait 1");
        Assert.Contains("pay(11)", AndroidJavaObject.Calls);
        Assert.Contains("btn_sure", play.Show("UI Root/Panel_Stop_fuhuo"));
        Assert.Contains("no active player(Clone)", play.Show("player(Clone)"));

        play.Do("Right", "Return");
        Until(play, () => play.Show("Main Camera").StartsWith("scene UI"), 8);
        play.Do("wait 1");
        Assert.Contains("star1  sprite HuiStar", play.Show("UI Root/PanelWinOrLost"));
        Assert.Empty(Engine.Errors);
    }

    // Only the platform's payment answer revives: after it the player runs on with full HP, and
    // the next revive costs the second price.
    [Fact]
    public void APaidReviveComesOnlyWithThePaymentAnswer()
    {
        var play = EnterRun(new Play());
        Until(play, () => play.Show("UI Root/Panel_Stop_fuhuo").Contains("jiageLabel  \"2元\""), 20);
        play.Do("Left", "Return", "wait 1");
        Assert.Contains("no active player(Clone)", play.Show("player(Clone)"));

        GameObject.Find("SbyPort").GetComponent<SbyPort>().successPay("");
        play.Do("wait 1");
        Assert.Contains("player(Clone)  anim RUN", play.Show("player(Clone)"));
        Assert.Contains("hp2  sprite hp", play.Show("UI Root/Panel_Game/topBarLeft"));
        Assert.DoesNotContain("btn_sure", play.Show("UI Root/Panel_Stop_fuhuo"));
        Until(play, () => play.Show("UI Root/Panel_Stop_fuhuo").Contains("jiageLabel  \"4元\""), 20);
        Assert.Empty(Engine.Errors);
    }

    // Endless mode - the box bar fills into the first sky phase (sky coins), drains back to
    // the ground, fills again into the second (the black boss, hit with Ok), and the run returns to
    // the ground. VIP revives cover what the jumping player runs into.
    [Fact]
    public void EndlessFillsTheBoxBarIntoSkyPhasesAndBackToTheGround()
    {
        var play = Play.Seeded("1132=7", "1006=1", "1007=3").ToMenu();
        play.Do("Escape", "wait 1", "Down", "wait 0.6");
        Confirm(play);
        var runner = new Runner();
        Until(play, () => runner.Step(play) && Regex.IsMatch(play.Show("UI Root/Panel_Game/topBarRight"), "juliLabel  \"[1-9][0-9]*米\""), 8);
        string hud = play.Show("UI Root/Panel_Game/topBarMid");
        Assert.Contains("jiangliBg  value", hud);
        Assert.Matches("lv\\s+Label  \"0\"", hud);

        Until(play, () => runner.Step(play) && play.Show("UI Root/elseTishi").Contains("sprite jiangli"), 150);
        play.Do("wait 0.1");
        Assert.Matches("lv\\s+Label  \"1\"", play.Show("UI Root/Panel_Game/topBarMid"));
        Until(play, () => runner.Step(play) && !play.Show("UI Root/elseTishi").Contains("sprite"), 60);
        Until(play, () => runner.Step(play) && play.Show("UI Root/elseTishi").Contains("sprite ok"), 180);
        play.Do("wait 0.1");
        Assert.Matches("lv\\s+Label  \"2\"", play.Show("UI Root/Panel_Game/topBarMid"));
        Until(play, () => runner.Step(play) && play.Show("blackBoss(Clone)").Contains("anim RUN"), 5);
        play.Do("Ok", "wait 0.1");
        string boss = play.Show("blackBoss(Clone)");
        Assert.Contains("anim HIT", boss);
        Assert.Contains("flyCoin_", boss);
        Until(play, () => runner.Step(play) && !play.Show("UI Root/elseTishi").Contains("sprite"), 60);
        play.Do("wait 3");
        Assert.Contains("no active blackBoss(Clone)", play.Show("blackBoss(Clone)"));
        Assert.True(Number(play.Show("UI Root/Panel_Game/topBarMid"), "jiangliBg  value") < 0.5f);
        Until(play, () => runner.Step(play) && play.Show("player(Clone)").Contains("anim RUN"), 8);
        Assert.Empty(Engine.Errors);
    }

    // Companions in the three slots act in a level 9 run: slot 1 adds points each 20 m with
    // its message, slot 2's gauge fills and its shot takes out an incoming missile, slot 3's gauge
    // fills and turns the coins ahead into rice balls.
    [Fact]
    public void CompanionsInTheSlotsFillTheirGaugesAndFireTheirSkills()
    {
        var play = EnterRun(Play.Seeded("1132=9", "1074=13", "1075=16", "1076=10", "1062=5", "1044=5"));
        Until(play, () => play.Show("UI Root/Panel_Game/downBar").Contains("huoban1  sprite wangkeye"), 1);
        Assert.Contains("huoban3  sprite zhangbiao", play.Show("UI Root/Panel_Game/downBar"));
        Until(play, () => play.Show("UI Root/Panel_Game/friendMesBg1").Contains("\"增加50分\""), 20);
        Until(play, () => Ahead(play, "ciqiu") < -2f, 15);
        play.Do("Up");
        Until(play, () => Number(play.Show("UI Root/Panel_Game/downBar/huobanBg2"), "jindutiao  value") == 1, 15);
        Until(play, () => Number(play.Show("UI Root/Panel_Game/downBar/huobanBg2"), "jindutiao  value") < 0.5f, 15);
        Assert.True(Number(play.Show("UI Root/Panel_Game/downBar/huobanBg3"), "jindutiao  value") > 0.5f);
        Until(play, () => play.Show("GameSceneManager/BackGround").Contains("fantuan(Clone)"), 12);
        Assert.Empty(Engine.Errors);
    }

    // ---------- helpers ----------

    // A player's eye on the course: Up before a gap, a step up or a ground hazard, Up again when
    // falling with nothing below, Down held under a hanging pillar. Step always returns true, so it
    // can lead a condition.
    sealed class Runner
    {
        int wait, jumps;
        float lastY;
        bool sliding;

        public bool Step(Play play)
        {
            var player = GameObject.Find("player(Clone)");
            if (player == null) return true;
            Vector3 p = player.transform.position;
            float fall = p.y - lastY;
            lastY = p.y;
            bool pillar = Pillar(p.x);
            if (pillar != sliding) play.Do(pillar ? "hold Down" : "release Down");
            sliding = pillar;
            if (wait > 0) { wait--; return true; }
            bool onLand = fall > -0.02f && fall < 0.02f && (Land(p.x - 0.3f, p.y, false) || Land(p.x + 0.3f, p.y, false));
            if (onLand) jumps = 0;
            bool clear = Land(p.x + 1f, p.y, false) && Land(p.x + 1.6f, p.y, false) && !Land(p.x + 1f, p.y + 0.4f, true) && !Land(p.x + 1.6f, p.y + 0.4f, true);
            bool below = Land(p.x + 0.2f, p.y + 0.5f, false) || Land(p.x + 0.8f, p.y + 0.5f, false);
            if ((onLand && (!clear || Hazard(p.x, p.y))) || (!onLand && fall < 0 && jumps < 2 && !below))
            {
                play.Do("Up");
                jumps++;
                wait = 8;
            }
            return true;
        }

        // Whether a ground hazard (road block, barrel, spikes, fire, spiked ball) is just ahead of x.
        static bool Hazard(float x, float y)
        {
            Obstacle ob;
            return Any(t => t.TryGetComponent(out ob) && Array.IndexOf(hazards, ob.obstacleType) >= 0 && t.position.x > x + 1f && t.position.x < x + 1.8f && t.position.y < y + 1.5f);
        }

        static readonly ObstacleType[] hazards = { ObstacleType.luzhang, ObstacleType.daluzhang, ObstacleType.mutong, ObstacleType.dici, ObstacleType.dihuo, ObstacleType.ciqiu };

        // Whether a solid hanging pillar is over the ground just behind or ahead of x.
        static bool Pillar(float x)
        {
            Obstacle ob;
            return Any(t => t.TryGetComponent(out ob) && ob.obstacleType == ObstacleType.shuzhu && t.GetComponent<BoxCollider2D>().enabled && t.position.x > x - 1.2f && t.position.x < x + 1.5f);
        }

        // Whether a land top at x lies below y (within 6) - or, with above, over y (within 2.5).
        static bool Land(float x, float y, bool above)
        {
            BoxCollider2D box;
            return Any(t =>
            {
                if (!t.CompareTag("Land") || !t.TryGetComponent(out box) || !box.enabled || Math.Abs(x - t.position.x) >= box.size.x / 2) return false;
                float top = t.position.y + box.size.y / 2;
                return above ? top > y && top < y + 2.5f : top < y + 2.5f && top > y - 6;
            });
        }

        // Whether an active object of the scene meets the test.
        static bool Any(Func<Transform, bool> test)
        {
            foreach (var root in Engine.SceneRoots)
                if (Any(root.transform, test)) return true;
            return false;
        }

        static bool Any(Transform t, Func<Transform, bool> test)
        {
            if (!t.gameObject.activeSelf) return false;
            if (test(t)) return true;
            for (int i = 0; i < t.childCount; i++)
                if (Any(t.GetChild(i), test)) return true;
            return false;
        }
    }

    // The x of the nearest object whose name starts so, still short of x -6 (99 when none).
    static float Ahead(Play play, string name)
    {
        float nearest = 99;
        foreach (Match m in Regex.Matches(play.Show(), name + "\\w*\\(Clone\\)[^\\n]*  at (-?[0-9.]+),"))
        {
            float x = float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            if (x > -6 && x < nearest) nearest = x;
        }
        return nearest;
    }

    // Presses Return when a bomb rolls into reach; tells whether it did.
    static bool ReturnBomb(Play play)
    {
        foreach (Match m in Regex.Matches(play.Show("GameSceneManager/BackGround"), "zhadan\\(Clone\\)  at (-?[0-9.]+),"))
        {
            float x = float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            if (x > -1.4f && x < 0.3f)
            {
                play.Do("Return", "wait 0.6");
                return true;
            }
        }
        return false;
    }

    // From the start through the story button, the given keys in level select, then confirms
    // (NPC talk, level popup, pre-battle Go) until the Game scene is running.
    static Play EnterRun(Play play, params string[] selectKeys)
    {
        play.ToMenu().Do("Escape", "wait 1", "Ok", "wait 1");
        foreach (string key in selectKeys) play.Do(key, "wait 0.6");
        return Confirm(play);
    }

    static Play Confirm(Play play)
    {
        for (int i = 0; i < 30 && play.Show("Main Camera").StartsWith("scene UI"); i++) play.Do("Ok", "wait 0.4");
        Until(play, () => play.Show("Main Camera").StartsWith("scene Game"), 8);
        return play;
    }

    // Runs frames until the condition holds, at most the given seconds.
    static void Until(Play play, Func<bool> done, float seconds)
    {
        for (int frames = (int)(seconds * 30); !done(); frames--)
        {
            Assert.True(frames > 0, "timed out");
            play.Do("wait 0.03");
        }
    }

    // The level progress bar on the HUD.
    static float Progress(Play play)
    {
        return Number(play.Show("UI Root/Panel_Game/topBarRight"), "jinduBg  value");
    }

    static float Number(string screen, string name)
    {
        Match m = Regex.Match(screen, Regex.Escape(name) + "\\s+\"?(-?[0-9.]+)");
        Assert.True(m.Success, name + " not shown");
        return float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
    }
}
