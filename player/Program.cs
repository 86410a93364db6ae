// The start: plays Unity's part for the game. Loads _Main, then reads one command a line.
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string prefs = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--prefs" && i + 1 < args.Length) prefs = args[++i];
            else { Console.Error.WriteLine("usage: Player [--prefs FILE]"); return 2; }
        }
        var player = new Player(Console.Out);
        player.Boot(prefs);
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!player.Run(line)) break;
        PlayerPrefs.Save();
        return 0;
    }
}
