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
    // Job 22: level 1 from the countdown to the results - HUD, slide, jump and double jump over the
    // two gaps, coins and clues, the finish.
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

        Until(play, () => Progress(play) >= 0.05f, 6);
        play.Do("hold Down", "wait 0.3");
        Assert.Contains("anim DOWN", play.Show("player(Clone)"));
        play.Do("release Down", "wait 0.3");
        Assert.Contains("anim RUN", play.Show("player(Clone)"));

        Until(play, () => Progress(play) >= 0.19f, 3);
        play.Do("Up", "wait 0.2");
        Assert.Contains("anim JUMP ", play.Show("player(Clone)"));
        Until(play, () => Progress(play) >= 0.37f, 4);
        play.Do("Up", "wait 0.3", "Up", "wait 0.1");
        Assert.Contains("anim JUMP_2", play.Show("player(Clone)"));
        play.Do("wait 2");
        Assert.True(Number(play.Show("UI Root/Panel_Game/topBarLeft"), "scoreLabel") > 0);

        Until(play, () => play.Show("Main Camera").StartsWith("scene UI"), 20);
        play.Do("wait 1");
        string results = play.Show("UI Root/PanelWinOrLost");
        Assert.Contains("star3  sprite JinStar", results);
        Assert.Contains("\"搜集线索2\"", results);
        Assert.Empty(Engine.Errors);
    }

    // Job 23: level 6 - the boss runs in and throws bombs; Return as a bomb comes close sends it
    // back, the boss's bar falls, and after the fifth hit the boss dies and the level ends.
    [Fact]
    public void TheBossOfLevelSixIsBeatenWithItsOwnBombs()
    {
        var play = EnterRun(Seeded(1132, 6));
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

    // ---------- helpers ----------

    // A game whose save holds the given records (id, num) before it starts.
    static Play Seeded(params int[] idNum)
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string[] lines = File.ReadAllLines(Path.Combine(Engine.ResourcesFolder, "DetectiveBoys.txt"));
        for (int i = 0; i < idNum.Length; i += 2)
        {
            string[] f = lines[idNum[i] - 1000].Split('|');
            f[3] = idNum[i + 1].ToString(CultureInfo.InvariantCulture);
            lines[idNum[i] - 1000] = string.Join("|", f);
        }
        File.WriteAllLines(Path.Combine(dir, "DetectiveBoys.txt"), lines);
        return new Play(dir);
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
