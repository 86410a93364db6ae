// The mini-game scenes' set-ups: each holds LoaderGame, the shared game sounds and the game's own parts.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>What every mini-game scene holds: the game screen and its sounds.</summary>
    static void GameScreen()
    {
        Make<LoaderGame>();
        Make<SoundGame>();
    }

    static void GameRunner()
    {
        GameScreen();
    }

    static void GameNinja()
    {
        GameScreen();
    }

    static void GameMath()
    {
        GameScreen();
    }

    static void GameCandy()
    {
        GameScreen();
    }

    static void GameJump()
    {
        GameScreen();
    }

    static void GameRocket()
    {
        GameScreen();
    }

    static void GameOrbit()
    {
        GameScreen();
    }

    static void GameMemo()
    {
        GameScreen();
    }

    static void GameStacker()
    {
        GameScreen();
    }
}
