using UnityEngine;

/// <summary>
/// The touch area of the ninja game: a press grows the stick and the release tips it over.
/// </summary>
public class OnClick : MonoBehaviour {
    /// <summary>
    /// Set on release; Stand.MoveDistance clears it once the stands move on, so one stick is
    /// played at a time.
    /// </summary>
    public static bool isRelease;
    public StickController stick;
    private void Awake() {
        // A new game starts with no stick played, even after a restart mid-play.
        isRelease = false;
    }
    private void OnPress(bool isPressed) {
        if (isRelease) {
            return;
        }
        if (isPressed) {
            NinjaGameManager.isGrowable = true;
            stick.ToScale();
        } else if (NinjaGameManager.isGrowable) {
            isRelease = true;
            stick.StopScale();
        }
    }
}
