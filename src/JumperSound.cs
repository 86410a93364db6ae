/*
 * Plays the jump, bonus, coin or explosion clip at full volume and pitch; Awake publishes the
 * soundGO reference in the static sound field for other scripts to call.
 */
using UnityEngine;

public class JumperSound : MonoBehaviour
{
	public static JumperSound sound;
	public JumperSound soundGO;

	public AudioClip jump;
	public AudioClip bonus;
	public AudioClip coins;
	public AudioClip explosion;

	void Awake ()
	{
		sound = soundGO;
	}

	public void Jump ()
	{
		NGUITools.PlaySound(jump, 1f, 1f);
	}

	public void Bonus ()
	{
		NGUITools.PlaySound(bonus, 1f, 1f);
	}

	public void Coins ()
	{
		NGUITools.PlaySound(coins, 1f, 1f);
	}

	public void Explosion ()
	{
		NGUITools.PlaySound(explosion, 1f, 1f);
	}
}
