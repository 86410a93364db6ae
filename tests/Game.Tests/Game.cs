// Test helpers: a fresh save and a scene loaded through the player's set-up, driven as the player does.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
    /// <summary>Clears the save and boots _Main through the player, as on a first launch.</summary>
    public static Player Boot()
    {
        var player = new Player(TextWriter.Null);
        player.Boot(null);
        return player;
    }

    public static T Find<T>() where T : Component { return Engine.Find<T>(); }

    public static void NoErrors() { Assert.Empty(Engine.Errors.Select(e => e.ToString())); }
}
