using UnityEngine;

/// <summary>
/// Sounds shared by every mini-game screen, called through the static sound by LoaderGame and
/// Controller.
/// </summary>
public class SoundGame : MonoBehaviour {
	public static SoundGame sound;
	public SoundGame soundGO;
	public AudioClip timer;
	public AudioClip gameOver;

	void Awake () {
		sound = soundGO;
	}

	public void ContinueTimer () {
		NGUITools.PlaySound(timer);
	}

	public void GameOver () {
		NGUITools.PlaySound(gameOver);
	}
}
