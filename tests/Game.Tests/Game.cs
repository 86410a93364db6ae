// Test helpers: a fresh save and a scene loaded through the player's set-up, driven as the player does.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    /// <summary>Boots _Main through the player on that save file (a new, empty save when none is given).</summary>
    public static Player Boot(string saveFile = null)
    {
        var player = new Player(TextWriter.Null);
        player.Boot(saveFile);
        return player;
    }

    /// <summary>A save file that a first run wrote, then changed by the test, for a second run.</summary>
    public static string SavedRun(Action change)
    {
        string file = Path.GetTempFileName();
        Boot(file);
        change();
        PlayerPrefs.Save();
        return file;
    }

    /// <summary>Boots _Main on a save whose tutorial is done, changed by the test first.</summary>
    public static Player Home(Action change = null)
    {
        return Boot(SavedRun(() =>
        {
            PlayerPrefs.SetInt("Tuto", 0);
            change?.Invoke();
        }));
    }

    /// <summary>Moves the saved clock back, as if the player had been away that long.</summary>
    public static void Away(double seconds)
    {
        DateTime saved = DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("sysString")));
        PlayerPrefs.SetString("sysString", saved.AddSeconds(-seconds).ToBinary().ToString(CultureInfo.InvariantCulture));
    }

    public static void NoErrors() { Assert.Empty(Engine.Errors.Select(e => e.ToString())); }
}
