// The start: does what the Unity player does for this game. Sets the data paths and the scene table
// (GameHost), loads the boot scene, then runs a frame every 50 ms while typed commands come in on
// standard input (click NAME, type NAME TEXT, press NAME, drag NAME DX DY, key KEY, wait SECONDS, show, quit;
// sdk METHOD [TEXT]: the store SDK calls METHOD on the adapter, as its native side does).
// Usage: Example [--http PORT] [--gate PORT] [--platform N] [--account NAME] [--data DIR] [--resources DIR]
// (--platform: a store's PlatformType number; --account: the store account its sign-in answers with.)
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;

public static class Program
{
    const int FrameMs = 50;

    public static int Main(string[] args)
    {
        int http = 3001, gate = 3014;
        int? platform = null;
        string data = ".player", resources = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--http": http = int.Parse(args[i + 1]); break;
                case "--gate": gate = int.Parse(args[i + 1]); break;
                case "--platform": platform = int.Parse(args[i + 1]); break;
                case "--account": StoreSdk.account = args[i + 1]; break;
                case "--data": data = args[i + 1]; break;
                case "--resources": resources = args[i + 1]; break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
            }
        }
        GameHost.Setup(resources ?? FindResources(), data, http, gate, platform);

        BlockingCollection<string> lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();

        UnityPlayer.LoadScene(GameHost.BootScene);
        Stopwatch clock = Stopwatch.StartNew();
        long next = 0, waitUntil = 0;
        while (!UnityPlayer.quitRequested)
        {
            string line;
            bool idle = clock.ElapsedMilliseconds >= waitUntil;
            if (idle && lines.TryTake(out line))
            {
                if (Console.IsInputRedirected) Console.WriteLine("> " + line);
                string[] w = line.Trim().Split(' ', 2);
                float seconds;
                // The network answers in real time, so a wait runs real-time frames too.
                if (w[0] == "wait" && w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                    waitUntil = clock.ElapsedMilliseconds + (long)(seconds * 1000);
                else if (w[0] == "sdk" && w.Length == 2)
                {
                    string[] m = w[1].Trim().Split(' ', 2);
                    StoreSdk.Send(m[0], m.Length > 1 ? m[1] : "");
                }
                else
                {
                    string output = UnityPlayer.Command(line);
                    if (output != "") Console.WriteLine(output);
                }
            }
            else if (idle && lines.IsCompleted) break;
            else UnityPlayer.Frame();
            next += FrameMs;
            long delay = next - clock.ElapsedMilliseconds;
            if (delay > 0) Thread.Sleep((int)delay);
        }
        return 0;
    }

    /// <summary>./Resources, else the Resources folder beside the nearest parent of the program's folder.</summary>
    static string FindResources()
    {
        if (Directory.Exists("Resources")) return "Resources";
        for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (Directory.Exists(Path.Combine(d.FullName, "Resources", "Scene"))) return Path.Combine(d.FullName, "Resources");
        return "Resources";
    }
}
