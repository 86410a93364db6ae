/*
 * Removes dirt objects that the washing tool touches, and pays the washing reward once no object
 * in Teeth.dirt is left active.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerWash : MonoBehaviour
{
    int dirtCount = 0;
	Animation otherAnimation;

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Sprite - Dirt")
		{
			otherAnimation = other.GetComponent<Animation>();
			otherAnimation.Play();
			// Invoke with 0 defers RemoveDirt, and the IsInvoking check keeps only one call
			// pending when several dirt objects are entered at once.
			if (!IsInvoking("RemoveDirt"))
			{
				Invoke("RemoveDirt", 0);
			}
        }
    }

	void OnTriggerExit(Collider other)
	{
		if (other.name == "Sprite - Dirt")
		{
			otherAnimation = other.GetComponent<Animation>();
			otherAnimation.Stop();
		}
	}

	void RemoveDirt()
    {
		// Hides whichever object otherAnimation holds when the call runs, which is the last one
		// entered or exited.
		NGUITools.SetActive(otherAnimation.gameObject, false);

		if (Teeth.isWashReward == false)
        {
			dirtCount = 0;
            // Counts what is still active after the hide above. The dirt sound plays once per
            // remaining object, so 3 left plays it 3 times.
            for (int i = 0; i < Teeth.dirt.Length; i++)
            {
                if (Teeth.dirt[i].activeSelf == true)
                {
                    dirtCount += 1;
                    Sound.sound.TeethDirt();
                }
            }
        }
		
        if (Teeth.isWashReward == false && Teeth.isWashDirt == true && dirtCount == 0)
        {
            Teeth.isWashDirt = false;
            Teeth.isLevelUp += 1;
            Teeth.Reward();
            Teeth.isWashReward = true;
            Loader.rewardParticle.Play();
            Sound.sound.Reward();
            PlayerPrefs.SetFloat("TeethWashDirt_Time", 0);
            if (Teeth.isBrushDirt == false)
            {
                AnimationManager.animationManager.TeethClean();
            }
            BarManager.addLife = 1F / 3;
            PlayerPrefs.SetInt("teethWash", PlayerPrefs.GetInt("teethWash") + 1);
        }
    }
}
