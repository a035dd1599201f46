using System.IO;
using UnityEngine;

// The engine stand-in is one world per process: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game through the host's scene table with a fresh PlayerPrefs folder.</summary>
static class Play
{
    public static string NewPrefs() => Directory.CreateTempSubdirectory("prefs").FullName;

    public static Runner Start(string scene, System.Action setup = null, RuntimePlatform platform = RuntimePlatform.LinuxPlayer, string prefs = null, int seed = 1)
        => new Runner(scene, prefs ?? NewPrefs(), platform, seed, setup);

    /// <summary>A fighter of the running bout.</summary>
    public static Game_PlayerCtrl Fighter(int id) => GameObject.Find("BGParent_Main").GetComponent<Game_PlayerBorn>().plList[id];

    /// <summary>The title reads the key and option settings (defaults, or those saved in the folder).</summary>
    public static void TitleKeys(string prefs = null) => Start("title", prefs: prefs).Wait(1);
}

static class RunnerKeys
{
    /// <summary>Presses the key every few frames until the scene loads; false if it never does.</summary>
    public static bool PressUntil(this Runner run, KeyCode key, string scene, int frames = 20000, int every = 8)
    {
        for (int f = 0; f < frames; f += every)
        {
            run.Press(key);
            if (run.Until("scene " + scene, every - 1)) return true;
        }
        return false;
    }
}
