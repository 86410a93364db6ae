/*
 * Gives global access to sound effects. Awake stores the inspector-assigned soundGO in the static
 * sound field, and each method plays one clip through NGUITools.PlaySound.
 */
using UnityEngine;

public class OrbitSound : MonoBehaviour {
    public static OrbitSound sound;
    public OrbitSound soundGO;
    public AudioClip coins;
    public AudioClip platform;
    public AudioClip playerMove;
    public AudioClip playerImpact;
    public AudioClip offScreen;
    private void Awake() {
        // The static field is filled from soundGO, not from this, so callers reach whichever
        // instance is set there, and only after this Awake has run.
        sound = soundGO;
    }
    public void Coins() {
        NGUITools.PlaySound(coins);
    }
    public void Platform() {
        NGUITools.PlaySound(platform);
    }
    public void PlayerMove() {
        NGUITools.PlaySound(playerMove);
    }
    public void PlayerImpact() {
        NGUITools.PlaySound(playerImpact);
    }
    public void OffScreen() {
        NGUITools.PlaySound(offScreen);
    }
}
