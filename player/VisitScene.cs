// The Visit_Player scene's set-up: another player's pet, generated at random, in its home.
using UnityEngine;

public static partial class Scenes
{
    static void VisitPlayer()
    {
        Make<VisitorLevelManager>();
        Make<VisitorCharacterManager>();
        Make<VisitorManager>();
    }
}
