/*
 * Pressing the shower turns on its collider, particles and sound and sets the static isShower the
 * bubble triggers check; releasing turns them off and, if a bubble reward was flagged, runs
 * DirtManager.LevelUp once and clears the flag.
 */
using UnityEngine;

public class TriggerShower : MonoBehaviour 
{
public static bool wasDragging = false;
public ParticleSystem showerParticle;
public Collider showerCollider;

public static bool isShower;

	void OnPress(bool pressed) 
	{
		if (!pressed) 
		{
			wasDragging = false;
			showerCollider.enabled = false;
			Sound.sound.ShowerStop();
			showerParticle.Stop ();
			isShower = false;

			if(TriggerBubbleBath.isLevelUp == 1)
			{
				TriggerBubbleBath.isLevelUp = 0;
				DirtManager.LevelUp();
			}

		}
		else
		{
			showerCollider.enabled = true;
			Sound.sound.Shower();
			showerParticle.Play ();
			isShower = true;

			if(TutoManager.isTutoEnable == true && DirtManager.dirtCount > 20)
			{
				TutoManager.tuto.OpenRoom();
				NGUITools.SetActive(TutoManager.tuto.arrowShower, false);
			}

		}
	}
	void OnDrag(Vector2 delta)
	{
		wasDragging = true;
	}
}
