/*
 * Holds the shared teeth-care state that the brush and wash triggers update. Init adds the elapsed
 * TimeCompare.timeDiff to two saved timers and, past 36000, marks brushing or washing as needed.
 * Finished tasks are counted in isLevelUp and paid out through LevelUp and Reward.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Teeth : MonoBehaviour
{
	public GameObject[] dirtGO;
	public static GameObject[] dirt = null;
	public static int random;
	public static float brushDirtTime;
	public static float washDirtTime;
	public static int dirtCount = 0;
	public static bool isWashDirt = false;
	public static bool isBrushDirt = false;
	public static bool isWashReward = false;
	public static bool isBrushReward = false;
	public static int isLevelUp = 0;

	void Awake()
	{
		dirt = dirtGO;
	}

	/// <summary>
	/// Reads the static dirt array, so Awake must have run first.
	/// </summary>
	public static void Init()
	{
		PlayerPrefs.SetFloat("TeethBrushDirt_Time", PlayerPrefs.GetFloat("TeethBrushDirt_Time") + TimeCompare.timeDiff);
		brushDirtTime = PlayerPrefs.GetFloat("TeethBrushDirt_Time");
		if (brushDirtTime > 36000f)
		{
			isBrushDirt = true;
			isBrushReward = false;
		}

		PlayerPrefs.SetFloat("TeethWashDirt_Time", PlayerPrefs.GetFloat("TeethWashDirt_Time") + TimeCompare.timeDiff);
		washDirtTime = PlayerPrefs.GetFloat("TeethWashDirt_Time");
		if (washDirtTime > 36000f)
		{
			isWashDirt = true;
			isWashReward = false;
			for (int i = 0; i < dirt.Length; i++)
			{
				// Range(0, 2) returns 0 or 1, so each dirt object shows with even odds.
				random = UnityEngine.Random.Range(0, 2);
				if (random == 1)
				{
					NGUITools.SetActive(dirt[i], true);
				}
			}
		}
		else
		{
			for (int i = 0; i < dirt.Length; i++)
			{
				NGUITools.SetActive(dirt[i], false);
			}
		}
	}

	public void teethExit()
	{
		LevelUp();
	}

	private void LevelUp()
	{
		// Each finished task is worth 50: with brushing and washing both done, addLevel is 100.
		LevelManager.addLevel = 50 * isLevelUp;
		LevelManager.BarLevel();
		isLevelUp = 0;
	}

	public static void Reward()
	{
		Loader.coinsAdd = 5;
        Loader.CoinsImmediate();
    }
}
