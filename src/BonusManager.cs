using UnityEngine;

/// <summary>
/// Daily bonus: coinsBonus and diamondsBonus are indexed by day, and a zero coin entry means that
/// day pays diamonds.
/// </summary>
public class BonusManager : MonoBehaviour 
{


public GameObject bonusMenu;
public Animation bonusAnimation;
public Animation rewardAnimation;
public GameObject coins;
public GameObject diamonds;
public UILabel bonus;
public GameObject coinsTommorow;
public GameObject diamondsTommorow;
public GameObject bonusTommorowMenu;
public UILabel bonusTommorowLabel;
public static int bonusDay;
public int[] coinsBonus;
public int[] diamondsBonus;

	
	private void Awake () 
	{
		// Cached in Awake and read again on resume; the incremented value is only stored to
		// PlayerPrefs, so this launch pays the day read at load.
		bonusDay = PlayerPrefs.GetInt("Bonus");
	}
	
	public void Start () 
	{
		if(!TutoManager.isTutoEnable)
		{	
			if(TimeCompare.newDay == true)
			{
				PlayerPrefs.SetInt("Bonus", bonusDay + 1);
			}	

			if(Random.Range(0,4) == 1)
			{
				Invoke("RewardDiamond", 2);
			}

			// After more than three days away (259200 s) with the table used up, the day is
			// rewound to its second to last entry so a bonus is paid again, once.
			if(TimeCompare.timeDiff > 259200 && bonusDay >= coinsBonus.Length)
			{
				PlayerPrefs.SetInt("Bonus", coinsBonus.Length - 2);
				bonusDay = coinsBonus.Length - 2;
				Invoke("Bonus", 1);
			}

			else if(TimeCompare.newDay == true && bonusDay < coinsBonus.Length)
			{	
				Invoke("Bonus", 1);
			}

			TimeCompare.newDay = false;
		}

		// The preview shows what the next new day pays, the saved day, when it is inside the
		// table; otherwise the preview is hidden.
		int next = PlayerPrefs.GetInt("Bonus");
		if(next < coinsBonus.Length)
		{
			if(coinsBonus[next] != 0)
			{
				NGUITools.SetActive(diamondsTommorow, false);
				NGUITools.SetActive(coinsTommorow, true);
				bonusTommorowLabel.text = coinsBonus[next].ToString();
			}
			else
			{
				NGUITools.SetActive(diamondsTommorow, true);
				NGUITools.SetActive(coinsTommorow, false);
				bonusTommorowLabel.text = diamondsBonus[next].ToString();
			}
		}
		else
		{
			NGUITools.SetActive(bonusTommorowMenu, false);
		}
	                  
	}

	void OnApplicationPause(bool paused)
	{
		if(!paused)
		{
			// Start runs again on resume with the saved day; newDay was cleared earlier, so a bonus
			// is only paid again if TimeCompare sets it anew.
			bonusDay = PlayerPrefs.GetInt("Bonus");
			Start();
		}
	}

	private void RewardDiamond()
	{
		ActiveAnimation.Play(rewardAnimation, "Video_Diamond", 
		                     AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
	}

	private void Bonus()
	{
		IDManager.HideStaticBanner();
		ActiveAnimation.Play(bonusAnimation, "Screen_Visibility", 
		                     AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
		
		Sound.sound.Bonus();
		
		NGUITools.SetActive(bonusMenu, true);
		
		// Assumes bonusDay is a valid index; the callers check it against coinsBonus.Length, and
		// diamondsBonus must be at least as long.
		if(coinsBonus[bonusDay] != 0)
		{
			Loader.coinsAdd = coinsBonus[bonusDay];
			Loader.CoinsImmediate();
			NGUITools.SetActive(diamonds, false);
			NGUITools.SetActive(coins, true);
			bonus.text = coinsBonus[bonusDay].ToString();
		}
		else
		{
			Loader.diamondsAdd = diamondsBonus[bonusDay];
			Loader.DiamondsImmediate();
			NGUITools.SetActive(diamonds, true);
			NGUITools.SetActive(coins, false);
			bonus.text = diamondsBonus[bonusDay].ToString();
		}
	}
}
