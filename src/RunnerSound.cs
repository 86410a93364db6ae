/*
 * Awake publishes soundGO as the static sound. BallController calls Coins, Jump, Impact and
 * Explosion to play the matching clips through NGUITools.
 */
using UnityEngine;

public class RunnerSound : MonoBehaviour {
    public static RunnerSound sound;
    public RunnerSound soundGO;
    public AudioClip coins;
    public AudioClip jump;
    public AudioClip impact;
    public AudioClip explosion;
    private void Awake() {
        sound = soundGO;
    }
    public void Coins() {
        NGUITools.PlaySound(coins);
    }
    public void Jump() {
        NGUITools.PlaySound(jump);
    }
    public void Impact() {
        NGUITools.PlaySound(impact);
    }
    public void Explosion() {
        NGUITools.PlaySound(explosion);
    }
}
