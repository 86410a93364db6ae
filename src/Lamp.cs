/*
 * Drives a lamp object and a potion panel from shared bar state. The lamp follows
 * BarManager.isSleeping, and the potion panel slides in when energy runs low outside the tutorial.
 * It slides out when energy recovers or a potion is eaten.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lamp : MonoBehaviour
{
	public Animation potionVideoAnimation;
	public GameObject lamp;

	public static bool isPotionFree = true;

	public void LampOnOff()
	{
		if (BarManager.isSleeping == false)
		{
			NGUITools.SetActive(lamp, false);
		}
		else
		{
			NGUITools.SetActive(lamp, true);
		}
	}

	/// <summary>
	/// Plays the clip backwards so the panel disables itself at the end, then queues 1 energy in
	/// BarManager.addEnergy ahead of the BarEnergy call.
	/// </summary>
	public void EatPotions()
	{
		ActiveAnimation.Play(potionVideoAnimation, "Room_Potions", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);
		BarManager.addEnergy = 1;
		CharacterManager.bar.BarEnergy();
		AnimationManager.animationManager.Potions();
        Loader.DiamondsImmediate();
    }

	public void CheckEnergy()
	{
		if (TutoManager.isTutoEnable == false)
		{
			// Example: energy 0.4 with the panel hidden opens it, and energy 0.6 with it shown
			// closes it. The activeSelf checks keep each clip from replaying on repeated calls.
			if (BarManager.energyNow <= 0.5f)
			{
				if (isPotionFree == true && potionVideoAnimation.gameObject.activeSelf == false)
				{
					ActiveAnimation.Play(potionVideoAnimation, "Room_Potions", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
				}
			}
			else if (potionVideoAnimation.gameObject.activeSelf == true)
			{
				ActiveAnimation.Play(potionVideoAnimation, "Room_Potions", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);
			}
		}
	}
}
