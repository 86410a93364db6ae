/*
 * Plays the visitor's voice clips on one AudioSource, each call replacing whatever clip was
 * playing. Sleeping and caressing loop by rescheduling themselves with Invoke after each clip's
 * length, until WakeUp, ShowerEnd or CaresseStop cancels them. Random variants are picked with the
 * shared index from VisitorAnimationManager, and a static instance exposes the component to other
 * scripts.
 */
using UnityEngine;
using DG.Tweening;

public class VisitorVoiceManager : MonoBehaviour 
{
	public VisitorVoiceManager voiceGO;
	public static VisitorVoiceManager voice;
	
	public AudioSource character;
	public static string idleNameCharacter;

	public AudioClip sleepingClip;
	public AudioClip[] sleepClip;
	public AudioClip[] hungryClip;
	public AudioClip awakeClip;
	public AudioClip showerEndClip;

	public AudioClip footClip;
	public AudioClip bodyClip;
	public AudioClip[] headClip;

	public AudioClip caresseClip;

	void Awake()
	{
		// The static reference is only set once Awake runs, and points at whichever instance is
		// assigned in voiceGO.
		voice = voiceGO;
	}

	public void BirthIdleStop()
	{
		CancelInvoke("BirthIdle");
	}

	public void IsSleeping()
	{
		// A disabled or inactive source plays nothing, and the loop then stops because no new
		// Invoke is scheduled.
		if(character.isActiveAndEnabled)
		{
			character.clip = sleepingClip;
			character.Play ();
			Invoke ("IsSleeping", sleepingClip.length);
		}
	}

	public void Sleep()
	{
		if(character.isActiveAndEnabled)
		{
			// The shared random index must be within sleepClip's length, or this throws.
			character.clip = sleepClip[VisitorAnimationManager.random];
			character.Play ();		
		}
	}

	public void SleepEntry()
	{
		if(character.isActiveAndEnabled)
		{
			character.clip = sleepClip[1];
			character.Play ();
			// Starts the sleeping loop once the entry clip ends.
			Invoke ("IsSleeping", sleepClip[1].length);		
		}		
	}

	public void Hungry()
	{
		if(character.isActiveAndEnabled)
		{
			character.clip = hungryClip[VisitorAnimationManager.random];
			character.Play ();
		}
	}

	public void WakeUp()
	{
		if(character.isActiveAndEnabled)
		{
			character.clip = awakeClip;
			character.Play ();
			CancelInvoke("IsSleeping");
		}
	}

	public void ShowerEnd()
	{
		if(character.isActiveAndEnabled)
		{
			CancelInvoke("Caresse");

			character.clip = showerEndClip;
			character.Play ();
		}
	}

	public void Caresse()
	{
		if(character.isActiveAndEnabled)
		{
			character.clip = caresseClip;
			character.Play ();
			Invoke("Caresse", caresseClip.length);
		}
	}

	public void CaresseStop()
	{
		CancelInvoke("Caresse");
	}

	public void Head()
	{
		if(character.isActiveAndEnabled)
		{
			character.clip = headClip[VisitorAnimationManager.random];
			character.Play ();
		}
	}

	public void Hip()
	{
		if(character.isActiveAndEnabled)
		{
			character.clip = bodyClip;
			character.Play ();
		}
	}

	public void Foot()
	{
		if(character.isActiveAndEnabled)
		{
			character.clip = footClip;
			character.Play ();
		}
	}
}
