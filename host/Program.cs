/*
 * Parses options for scene, prefs folder, platform and seed, starts a Runner with them, then
 * passes each line of the named script, or of standard input, to run.Do until the input ends.
 */
using System;
using System.IO;
using UnityEngine;

// dotnet run --project host -- [--scene NAME] [--platform android|iphone] [--seed N] [--prefs DIR] [SCRIPT]
string scene = "rogo", prefs = null, script = null;
RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
int seed = 0;
for (int i = 0; i < args.Length; i++)
{
    switch (args[i])
    {
        case "--scene": scene = args[++i]; break;
        case "--prefs": prefs = args[++i]; break;
        case "--seed": seed = int.Parse(args[++i]); break;
        case "--platform":
            string p = args[++i];
            if (p != "android" && p != "iphone") { Console.Error.WriteLine("--platform takes android or iphone, not " + p); Environment.Exit(1); }
            platform = p == "android" ? RuntimePlatform.Android : RuntimePlatform.IPhonePlayer; break;
        default: script = args[i]; break;
    }
}
Runner run = new Runner(scene, prefs, platform, seed);
run.Print = Console.WriteLine;
// Start-up events were recorded before Print was set, so they are printed here with frame 0.
foreach (string e in run.Events) Console.WriteLine("0 " + e);
TextReader input = script == null ? Console.In : new StreamReader(script);
string line;
while ((line = input.ReadLine()) != null) run.Do(line);
