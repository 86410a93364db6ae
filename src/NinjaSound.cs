/*
 * Plays the ninja game's stick and platform sounds through NGUI; Awake copies the inspector's
 * soundGO into the static sound used for calls.
 */
using UnityEngine;

public class NinjaSound : MonoBehaviour {
    public static NinjaSound sound;
    public NinjaSound soundGO;
    public AudioClip stickGrow;
    public AudioClip platform;
    private void Awake() {
        sound = soundGO;
    }
    public void StickGrow() {
        NGUITools.PlaySound(stickGrow);
    }
    public void Platform() {
        NGUITools.PlaySound(platform);
    }
}
