/*
 * Plays the game's sound effects through one shared instance, which Awake publishes as Sound.sound
 * from the inspector field soundGO, so other scripts call Sound.sound.Bonus() and the like. The
 * vacuum and shower sounds use their own AudioSource that can be started and stopped. Every other
 * effect is a one-shot clip played through NGUITools.PlaySound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sound : MonoBehaviour
{
	public static Sound sound;
	public Sound soundGO;
    public AudioSource vacuum;
    public AudioSource shower;
    public AudioClip bonus;
    public AudioClip brushTeeth;
    public AudioClip teethDirt;
    public AudioClip iapPurchase;
    public AudioClip iapCancel;
    public AudioClip wheelReward;
    public AudioClip wheel;
    public AudioClip level;
    public AudioClip levelBonus;
    public AudioClip babyOrGrow;
    public AudioClip specialOffer;
    public AudioClip reward;
    public AudioClip spinWheel;
    public AudioClip[] bubble;

    void Awake()
	{
		sound = soundGO;
	}

    public void Vacuum()
    {
        // OnDrag in TriggerTools calls this on every drag event, so the isPlaying check keeps the
        // clip from restarting each time.
        if (!vacuum.isPlaying)
        {
            vacuum.Play();
        }
    }

    public void VacuumStop()
    {
        vacuum.Stop();
    }

    public void Shower()
    {
        // There is no isPlaying check here, so a second call restarts the clip.
        shower.Play();
    }

    public void ShowerStop()
    {
        shower.Stop();
    }

    public void SpinWheel()
    {
        NGUITools.PlaySound(spinWheel);
    }

    public void Brush()
    {
        NGUITools.PlaySound(brushTeeth);
    }

    public void TeethDirt()
    {
        NGUITools.PlaySound(teethDirt);
    }

	public void Bubble()
	{
		// Random.Range with ints excludes the upper bound, giving a 1 in 4 chance to play, then
		// one of bubble[0] to bubble[2].
		if (Random.Range(0, 4) == 1)
		{
            NGUITools.PlaySound(bubble[Random.Range(0, 3)]);
        }
	}

    public void SpecialOffer()
    {
        NGUITools.PlaySound(specialOffer);
    }

    public void Level()
    {
        NGUITools.PlaySound(level);
    }

    public void LevelBonus()
    {
        NGUITools.PlaySound(levelBonus);
    }

    public void Bonus()
    {
        NGUITools.PlaySound(bonus);
    }

    public void IAPPurchase()
    {
        NGUITools.PlaySound(iapPurchase);
    }

    public void IAPCancel()
    {
        NGUITools.PlaySound(iapCancel);
    }

    public void WheelReward()
    {
        NGUITools.PlaySound(wheelReward);
    }

    public void Reward()
    {
        NGUITools.PlaySound(reward);
    }

    public void Wheel()
    {
        NGUITools.PlaySound(wheel);
    }

    public void BabyOrGrow()
    {
        NGUITools.PlaySound(babyOrGrow);
    }
}
