/*
 * Counts brush strokes on a tooth bubble while brushing is due. After more than 40 counts it pays
 * the brushing reward, clears the brush timer and adds a third of a life.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerBubbleTeeth : MonoBehaviour
{
    public UISprite bubble;
	public Animation bubbleAnimation;
	bool isEnable;

	void OnTriggerEnter(Collider other)
	{
		if (other.name == "Collider - Brosse" && Teeth.isBrushDirt == true)
		{
			// isEnable stays true until DisableBubble resets it, so a bubble counts once while it
			// is shown.
			if (isEnable == false)
			{
				Teeth.dirtCount++;
			}

			if (Teeth.dirtCount > 40 && Teeth.isBrushReward == false && Teeth.isBrushDirt == true)
			{
				Teeth.isBrushDirt = false;
				Teeth.isLevelUp += 1;
				Teeth.Reward();
				Teeth.isBrushReward = true;
				Loader.rewardParticle.Play();
				Sound.sound.Reward();
				CharacterManager.characterManager.DirtTexture();
				BarManager.addLife = 1F / 3;
				if (Teeth.isWashDirt == false)
				{
					AnimationManager.animationManager.TeethClean();
				}
				PlayerPrefs.SetFloat("TeethBrushDirt_Time", 0);
				PlayerPrefs.SetInt("teethWash", PlayerPrefs.GetInt("teethWash")+1);
			}
			Sound.sound.Brush();

			isEnable = true;

			bubbleAnimation.Play("Bubble_Scale");

			// CancelInvoke first leaves only the newest timer, so the bubble hides 0 to 5 seconds
			// after the last stroke.
			CancelInvoke();
			Invoke("DisableBubble", Random.Range(0f, 5f));
		}
	}

	void DisableBubble()
	{
		if (bubbleAnimation.gameObject.activeSelf == true)
		{
			bubbleAnimation.Play("Bubble_Disable");

			isEnable = false;
		}
		else
		{
			isEnable = true;
		}
	}
}
