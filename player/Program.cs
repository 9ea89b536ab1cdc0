// The host's entry point: `player [--phone]` starts the game at its first scene and reads typed
// commands from standard input until quit, Application.Quit or the end of the input.
using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        Host host = new Host(Array.IndexOf(args, "--phone") >= 0);
        host.Start();
        var lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();
        while (!Engine.QuitRequested)
        {
            string line;
            if (lines.TryTake(out line, 15))
            {
                Console.WriteLine("> " + line);
                if (!host.Command(line)) break;
            }
            else if (lines.IsCompleted) break;
            else host.Run(0f);
        }
        return 0;
    }
}
