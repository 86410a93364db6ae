using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Travel screen. The price grows by one diamond for each trip, resets every 5 hours, and shows the
/// like count for the leaderboard.
/// </summary>
public class TravelManager : MonoBehaviour
{
	public GameObject noDiamonds;
	public GameObject noInternet;
	public UILabel travelPrice;
	public UILabel freeLabel;
	public UILabel likeLabel;
	public UILabel likeBonusLabel;
	public UILabel travelTimer;
	public Animation bonusMenu;
	public static int travelCount = 0;
	public static int likeGet;
	public static int likeBonus;
	int timer;
	bool likeToday;

	void Start()
	{
		// Likes are rolled at most once per 24 hours (86400 seconds) of accumulated time, after
		// which the accumulator resets.
		if (TimeCompare.timeCumul >= 86400f)
		{
			likeToday = true;
			PlayerPrefs.SetFloat("TimeCumul", 0f);
			TimeCompare.timeCumul = 0f;
		}

		// Subtracts the time spent away from the saved countdown. The result can be negative, and
		// the next tick then resets it.
		timer = PlayerPrefs.GetInt("Travel_Timer") - (int)TimeCompare.timeDiff;
		PlayerPrefs.SetInt("Travel_Timer", timer);

		LikeAlgorythm();

		CancelInvoke("TravelTimer");
		InvokeRepeating("TravelTimer", 0, 1);
	}

	public void Init()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			NGUITools.SetActive(noInternet, true);
		}
		else
		{
			NGUITools.SetActive(noInternet, false);
		}

		// A TravelCount of 0 means the next trip is free. Otherwise the price equals the count.
		if (PlayerPrefs.GetInt("TravelCount") != 0)
		{
			travelPrice.enabled = true;
			freeLabel.enabled = false;
			travelCount = PlayerPrefs.GetInt("TravelCount");
			travelPrice.text = travelCount.ToString();

			if (Loader.diamonds < travelCount)
			{
				NGUITools.SetActive(noDiamonds, true);
			}
			else
			{
				NGUITools.SetActive(noDiamonds, false);
			}
		}
		else
		{
			travelPrice.enabled = false;
			freeLabel.enabled = true;
		}

		// Shows a pending like bonus once and clears it, so it never shows twice.
		likeBonus = PlayerPrefs.GetInt("Travel_Like_Bonus");
		if (likeBonus > 0)
		{
			PlayerPrefs.SetInt("Travel_Like_Bonus", 0);
			Sound.sound.Bonus();
			likeBonusLabel.text = likeBonus.ToString();
			likeBonus = 0;
			ActiveAnimation.Play(bonusMenu, "Screen_Visibility", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
		}
	}

	public void Travel()
	{
		PlayerPrefs.SetInt("traveler", PlayerPrefs.GetInt("traveler") + 1);

		Custom.isBathroomCreated = false;
		Custom.isKitchenCreated = false;
		Custom.isLivingCreated = false;
		Custom.isRoomCreated = false;

		// Charges the current price before raising it. Example: the first trip costs 0, the second
		// 1, the third 2. The four Custom flags go false. The price is read from the save, which the
		// countdown sets back to 0 when travel is free again.
		travelCount = PlayerPrefs.GetInt("TravelCount");
		PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") - travelCount);
		travelCount++;
		PlayerPrefs.SetInt("TravelCount", travelCount);
	}

	private void TravelTimer()
	{
		if (timer > 0)
		{
			timer -= 1;

			// Saves only every 20 seconds, so up to 19 seconds can be lost if the app is killed.
			if (timer % 20 == 0)
			{
				PlayerPrefs.SetInt("Travel_Timer", timer);
			}

			TimeSpan t = TimeSpan.FromSeconds(timer);
			string answer = string.Format("{0:D2}:{1:D2}:{2:D2}",
									t.Hours, 
									t.Minutes, 
									t.Seconds);
			travelTimer.text = answer;
		}
		else
		{
            travelPrice.enabled = false;
			freeLabel.enabled = true;
			PlayerPrefs.SetInt("TravelCount", 0);
			// After the count is 0, so the badge shows the free trip.
			NotifsManager.notifs.InitTravelNotifs();
			NGUITools.SetActive(noDiamonds, false);
			// Starts a new 5-hour (18000 seconds) cycle and makes travel free again.
			timer = 18000;
			PlayerPrefs.SetInt("Travel_Timer", 18000);
		}
	}

	void LikeAlgorythm()
	{
		likeGet = PlayerPrefs.GetInt("Travel_Like_Get");
		if (likeToday == true)
		{
			likeToday = false;

			// likeBonus first holds the old total, so after the roll it can become the gain.
			likeBonus = likeGet;
			// The roll is kept at one second or more: a roll of 0 (as with no time away) would divide by 0
			// and lose the likes given.
			likeGet += (int)((TimeCompare.timeDiff / 10800f / Math.Max(UnityEngine.Random.Range(0f, TimeCompare.timeDiff / 10800f), 1f / 10800f) + PlayerPrefs.GetInt("Travel_Like_Give") * UnityEngine.Random.Range(0, PlayerPrefs.GetInt("Travel_Like_Give"))) / UnityEngine.Random.Range(1, 4)) + UnityEngine.Random.Range(0, (int)LevelManager.boost);

			if (likeGet > likeBonus)
			{
				likeBonus = likeGet - likeBonus;
				PlayerPrefs.SetInt("Travel_Like_Bonus", likeBonus);
			}
			else
			{
				likeBonus = 0;
			}

			PlayerPrefs.SetInt("Travel_Like_Give", 0);
			PlayerPrefs.SetInt("Travel_Like_Get", likeGet);
		}
		likeLabel.text = likeGet.ToString();
	}

	public void ShowLeaderBoars()
	{
        // When not signed in, connects and waits for login, and the handler opens the board.
        if (!EasyMobile.GameServices.IsInitialized())
        {
            Controller.Connect();
            EasyMobile.GameServices.UserLoginSucceeded -= LoginSucceeded;
            EasyMobile.GameServices.UserLoginSucceeded += LoginSucceeded;
        }
        else
        {
            EasyMobile.GameServices.ReportScore(likeGet, "leaderboard_panda_like");
            EasyMobile.GameServices.ShowLeaderboardUI("leaderboard_panda_like");
        }
    }

	/// <summary>
	/// Reruns Start on resume so the time away is applied to the timer and the likes.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		if (!paused)
		{
			Start();
		}
	}

    void LoginSucceeded()
    {
        ShowLeaderBoars();
        // Unregister the method to the event
        EasyMobile.GameServices.UserLoginSucceeded -= LoginSucceeded;
    }

    // A handler still waiting for a login is taken off when the scene goes.
    void OnDestroy()
    {
        EasyMobile.GameServices.UserLoginSucceeded -= LoginSucceeded;
    }
}
