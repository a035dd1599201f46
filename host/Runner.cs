using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>Starts the game on the Unity stand-in and plays an input script through it.</summary>
public class Runner
{
    public readonly List<string> Events = new List<string>();
    public Action<string> Print = s => { };

    public Runner(string scene = "rogo", string prefs = null, RuntimePlatform platform = RuntimePlatform.LinuxPlayer, int seed = 0, Action setup = null)
    {
        Application.platform = platform;
        PlayerPrefs.Folder = prefs ?? Path.Combine(Path.GetTempPath(), "game-prefs");
        UnityEngine.Random.InitState(seed);
        Engine.OnEvent = (frame, e) => { Events.Add(e); Print(frame + " " + e); };
        Engine.BuildScene = Scenes.Build;
        Engine.Reset();
        Scenes.DefinePrefabs();
        setup?.Invoke();
        Engine.Start(scene);
    }

    public int Frame => Engine.Frame;

    public void Wait(int frames) { for (int i = 0; i < frames; i++) Engine.Step(); }

    public void Press(KeyCode key) { Input.SetKey(key, true); Engine.Step(); Input.SetKey(key, false); }

    public void Click(float x, float y) { Input.SetMouse(true, x, y); Engine.Step(); Input.SetMouse(false, x, y); }

    /// <summary>One line of an input script: wait N, press KEY, hold KEY, release KEY, click X Y, axis NAME V.</summary>
    public void Do(string line)
    {
        string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        switch (w[0])
        {
            case "wait": Wait(int.Parse(w[1])); break;
            case "press": Press(Key(w[1])); break;
            case "hold": Input.SetKey(Key(w[1]), true); break;
            case "release": Input.SetKey(Key(w[1]), false); break;
            case "click": Click(float.Parse(w[1]), float.Parse(w[2])); break;
            case "axis": Input.SetAxis(w[1], float.Parse(w[2])); break;
            default: throw new ArgumentException("unknown input line: " + line);
        }
    }

    static KeyCode Key(string name) => Enum.Parse<KeyCode>(name, true);

    /// <summary>Waits until an event starting with the text happens, at most the given frames.</summary>
    public bool Until(string eventStart, int frames)
    {
        int from = Events.Count;
        for (int i = 0; i < frames; i++)
        {
            for (int k = from; k < Events.Count; k++) if (Events[k].StartsWith(eventStart)) return true;
            from = Events.Count;
            Engine.Step();
        }
        return Events.FindIndex(from, e => e.StartsWith(eventStart)) >= 0;
    }
}
