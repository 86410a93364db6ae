/*
 * Plays one of five inspector-assigned audio clips through NGUITools at full volume and normal
 * pitch, and publishes an instance through the static sound field for other code to call.
 */
using UnityEngine;
public class CandySound : MonoBehaviour
{
	public AudioClip selection;

	public AudioClip explosion;

	public AudioClip bomb;

	public AudioClip timer;

	public AudioClip alarm;

	public static CandySound sound;

	public CandySound soundGO;

	private void Awake()
	{
		// The static points at whatever soundGO holds, which need not be this component; if
		// soundGO is unassigned, sound becomes null.
		sound = soundGO;
	}

	public void Selection()
	{
		NGUITools.PlaySound(this.selection, 1f, 1f);
	}

	public void Explosion()
	{
		NGUITools.PlaySound(this.explosion, 1f, 1f);
	}

	public void Bomb()
	{
		NGUITools.PlaySound(this.bomb, 1f, 1f);
	}

	public void Timer()
	{
		NGUITools.PlaySound(this.timer, 1f, 1f);
	}

	public void Alarm()
	{
		NGUITools.PlaySound(this.alarm, 1f, 1f);
	}
}
