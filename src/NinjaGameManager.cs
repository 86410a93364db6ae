using UnityEngine;

public class NinjaGameManager : MonoBehaviour {
    /// <summary>
    /// True while a press is growing the stick; StickController.StopScale clears it.
    /// </summary>
    public static bool isGrowable;
}
