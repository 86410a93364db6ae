/*
 * Each bubble patch counts sponge passes into DirtManager.dirtCount and, once more than 20 exist
 * while the character is dirty, pays the washing reward when the active shower touches an enabled
 * bubble. The reward sets the static isLevelUp, which TriggerShower consumes on release, and adds
 * a third of life through BarManager.addLife.
 */
using UnityEngine;

public class TriggerBubbleBath : MonoBehaviour 
{
public UISprite bubble;
public Animation bubbleAnimation;
/// <summary>
/// Stays set once paid, so each instance rewards only once.
/// </summary>
private bool isRewarded = false;
internal bool isEnable = false;
public static int isLevelUp = 0;

	void 			OnTriggerEnter (Collider other) 
	{
		if(other.name == "Collider - Sponge") 
		{
			// A pass counts only when the bubble is not already enabled, so rubbing an active
			// bubble adds nothing.
			if (isEnable == false)
			{
				DirtManager.dirtCount += 1;
			}
			
			if(Random.Range(0,5) == 0)
			{
				Sound.sound.Bubble();
			}
			
			isEnable = true;
			bubbleAnimation.Play ("Bubble_Scale");
			CancelInvoke ();
			// CancelInvoke drops any earlier hide, so the bubble lasts ten seconds from the latest
			// pass.
			Invoke ("DisableBubble", 10);
		}

		if(other.name == "Particle - Shower" && TriggerShower.isShower == true)
		{
			AnimationManager.animationManager.Shower();
		}

		if(TutoManager.isTutoEnable == true)
		{
			if(DirtManager.isDirt == true && DirtManager.dirtCount > 20)
			{
				NGUITools.SetActive(TutoManager.tuto.arrowShower, true);
				NGUITools.SetActive(TutoManager.tuto.arrowSponge, false);
			}
			else if(DirtManager.isDirt == false || DirtManager.dirtCount > 20)
			{
				NGUITools.SetActive(TutoManager.tuto.arrowShower, false);
				NGUITools.SetActive(TutoManager.tuto.arrowSponge, false);
			}
		}
		
	}

	void			OnTriggerStay (Collider other) 
	{
		if(other.name == "Collider - Shower" && isEnable == true && TriggerShower.isShower == true) 
		{
			if(DirtManager.dirtCount > 20 && isRewarded == false && DirtManager.isDirt == true)
			{
				DirtManager.isDirt = false;
				DirtManager.Reward();
				isLevelUp = 1;
				isRewarded = true;
				if(!TutoManager.isTutoEnable)
				{
					Loader.rewardParticle.Play();
					Sound.sound.Reward();
				}
				PlayerPrefs.SetFloat("Dirt_Time", 0);
				PlayerPrefs.SetInt("washPanda", PlayerPrefs.GetInt("washPanda") + 1);
				CharacterManager.characterManager.DirtTexture();
				BarManager.addLife = 1f/3f;
			}

			// Any shower contact on an enabled bubble disables it and hides it after a random 0 to
			// 2 seconds.
			isEnable = false;
			CancelInvoke ();
			Invoke ("DisableBubble", Random.Range(0f,2f));

		}
	}

	public void DisableBubbleFast()
	{
		CancelInvoke ();
		Invoke ("DisableBubble", Random.Range(0,0.5f));
	}

	void DisableBubble () 
	{
		if(bubbleAnimation.gameObject.activeSelf == true)
		{
			bubbleAnimation.Play ("Bubble_Disable");
			isEnable = false;
		}
	}
}
