using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A game started as the host starts it, with its own save folder: runs host commands, reads the
// screen and the save.
public sealed class Play
{
    public readonly string SaveDir;

    public Play(string saveDir = null)
    {
        SaveDir = saveDir ?? Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        ResetStatics();
        Scenes.Boot(SaveDir, 1);
    }

    // A game whose save is the bundled one with the given records changed first: "id=num" or
    // "id=num|num1".
    public static Play Seeded(params string[] records)
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string[] lines = File.ReadAllLines(Path.Combine(Engine.ResourcesFolder, "DetectiveBoys.txt"));
        foreach (string r in records)
        {
            string[] idValue = r.Split('=');
            int i = int.Parse(idValue[0]) - 1000;
            string[] f = lines[i].Split('|'), v = idValue[1].Split('|');
            f[3] = v[0];
            if (v.Length > 1) f[4] = v[1];
            lines[i] = string.Join("|", f);
        }
        File.WriteAllLines(Path.Combine(dir, "DetectiveBoys.txt"), lines);
        return new Play(dir);
    }

    // Runs host commands, one a line; returns what they print.
    public string Do(params string[] commands)
    {
        var text = new StringBuilder();
        foreach (string c in commands) text.Append(Program.Run(c));
        return text.ToString();
    }

    public string Show(string path = null)
    {
        return Program.Show(path);
    }

    // The saved record id|a|b|num|num1 for an id, as num (or num1).
    public int Saved(int id, bool num1 = false)
    {
        string[] f = File.ReadAllLines(Path.Combine(SaveDir, "DetectiveBoys.txt"))[id - 1000].Split('|');
        return int.Parse(f[num1 ? 4 : 3]);
    }

    // From the start to the main menu (or the sign-in on top of it on a new day).
    public Play ToMenu()
    {
        Do("wait 4", "Ok", "wait 3", "Ok", "wait 1");
        return this;
    }

    // A new start in one process: every static of the game back to its initial value, as a new
    // program would have it (the value first seen: a type initializer runs only once).
    static readonly Dictionary<FieldInfo, object> initial = new Dictionary<FieldInfo, object>();

    static void ResetStatics()
    {
        foreach (Type t in typeof(UIManager).Assembly.GetTypes())
        {
            if (t.IsGenericTypeDefinition) continue;
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (f.IsLiteral || f.IsInitOnly) continue;
                if (!initial.ContainsKey(f)) initial[f] = f.GetValue(null);
                f.SetValue(null, initial[f]);
            }
        }
    }
}
