// The start: a console host that plays the engine's part (Unity's player). It starts the game at
// scene "UI", reads one command a line from standard input (key names, hold/release KEY, wait S,
// show [PATH], quit), runs the frames and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Spine.Unity;
using UnityEngine;

public static class Program
{
    static readonly Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode>
    {
        { "Up", KeyCode.UpArrow }, { "Down", KeyCode.DownArrow }, { "Left", KeyCode.LeftArrow },
        { "Right", KeyCode.RightArrow }, { "Return", KeyCode.Return }, { "Escape", KeyCode.Escape },
        { "Ok", (KeyCode)10 }, { "KeypadEnter", KeyCode.KeypadEnter }, { "Keypad0", KeyCode.Keypad0 },
        { "Joy0", KeyCode.JoystickButton0 }, { "Q", KeyCode.Q }, { "F1", KeyCode.F1 }, { "Delete", KeyCode.Delete },
    };

    public static int Main(string[] args)
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Console.OutputEncoding = Encoding.UTF8;
        string save = Path.Combine(AppContext.BaseDirectory, "save");
        int seed = 0;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--save") save = args[i + 1];
            else if (args[i] == "--seed") seed = int.Parse(args[i + 1]);
        }
        Scenes.Boot(save, seed);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            Console.Write(Run(line));
        }
        return 0;
    }

    // Carries out one command; returns what it prints, then each platform call (a payment request)
    // that the command caused, as "platform: pay(9)".
    public static string Run(string line)
    {
        int calls = AndroidJavaObject.Calls.Count;
        string text = Command(line);
        for (int i = calls; i < AndroidJavaObject.Calls.Count; i++) text += "platform: " + AndroidJavaObject.Calls[i] + "\n";
        return text;
    }

    static string Command(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        string arg = words.Length > 1 ? words[1].Trim() : null;
        KeyCode key;
        switch (words[0])
        {
            case "wait":
                Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
                return "";
            case "show":
                return Show(arg);
            case "hold":
            case "release":
                if (!keys.TryGetValue(arg ?? "", out key)) return "unknown key: " + arg + "\n";
                if (words[0] == "hold") Engine.Hold(key);
                else Engine.Release(key);
                Engine.Frame();
                return "";
            default:
                if (!keys.TryGetValue(words[0], out key)) return "unknown command: " + line + "\n";
                Engine.Press(key);
                Engine.Frame();
                Engine.Frame();
                return "";
        }
    }

    // The active objects under path (default: every active scene root) with what a player sees.
    public static string Show(string path)
    {
        var text = new StringBuilder();
        text.Append("scene ").Append(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        if (UIManager._instance != null) text.Append("  screen ").Append(UIManager._instance.nowUIShow);
        text.Append("  button ").Append(UISelect.btn_num).Append('\n');
        if (path == null)
        {
            foreach (var root in Engine.SceneRoots) Print(root, 0, text);
        }
        else
        {
            var go = GameObject.Find(path);
            if (go == null) text.Append("(no active ").Append(path).Append(")\n");
            else Print(go, 0, text);
        }
        return text.ToString();
    }

    // One line for each active object that shows something (labels, sprites, sliders, animations,
    // and the world position of game objects), under the names of its ancestors.
    static bool Print(GameObject go, int depth, StringBuilder text)
    {
        if (!go.activeSelf || go.transform.localScale.x == 0) return false;
        var line = new StringBuilder();
        UILabel label;
        UISprite sprite;
        UIProgressBar bar;
        SkeletonAnimation anim;
        if (go.TryGetComponent(out label) && label.enabled && label.text != "") line.Append("  \"").Append(label.text).Append('"');
        if (go.TryGetComponent(out sprite) && sprite.enabled) line.Append("  sprite ").Append(string.IsNullOrEmpty(sprite.spriteName) ? "-" : sprite.spriteName);
        if (go.TryGetComponent(out bar)) line.Append("  value ").Append(bar.value.ToString("0.##", CultureInfo.InvariantCulture));
        if (go.TryGetComponent(out anim) && anim.AnimationName != null) line.Append("  anim ").Append(anim.AnimationName);
        if (go.TryGetComponent(out SkeletonAnimation _) || go.TryGetComponent(out Coin _) || go.TryGetComponent(out Obstacle _) || go.TryGetComponent(out ZhaDan _))
            line.Append("  at ").Append(go.transform.position.x.ToString("0.##", CultureInfo.InvariantCulture))
                .Append(',').Append(go.transform.position.y.ToString("0.##", CultureInfo.InvariantCulture));
        var children = new StringBuilder();
        bool any = false;
        for (int i = 0; i < go.transform.childCount; i++) any |= Print(go.transform.GetChild(i).gameObject, depth + 1, children);
        if (line.Length == 0 && !any) return false;
        text.Append(' ', depth * 2).Append(go.name).Append(line).Append('\n').Append(children);
        return true;
    }
}
