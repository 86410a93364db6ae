/*
 * Runs one game scene's session: Awake applies saved COPPA, mute and ad settings and publishes
 * this component as the static loaderGame, and Start loads the scene's best score and challenge
 * target. During play, Score and the coin methods update counters and labels. ContinueMenu starts
 * a countdown that ends in GameOver unless a rewarded video sets isVideoContinue first. GameOver
 * banks coins and scores into PlayerPrefs, under keys mostly prefixed with the active scene's
 * name.
 */
using EasyMobile;
using System.Collections;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

public class LoaderGame : MonoBehaviour
{
	public GameObject[] coppa;
	public LoaderGame loaderGameGO;
	public static LoaderGame loaderGame = null;

	public GameObject connectIos;
	public GameObject connectGoogle;
	public UIButton pause;
	public Animation scoreAnimation;
	public Animation continueAnimation;
	public Animation challengeAnimation;
	public GameObject gameOverMenu;
	public GameObject coinX2Menu;
	public GameObject coinX2;
	public GameObject continueMenu;
	public GameObject bestScoreMenu;
	public GameObject IAPCoinsX2Menu;
	public UIButton continueButton;
	public UILabel scoreLabel;
	public UILabel bestScoreLabel;
	public UILabel coinsLabel;
	public UILabel continuePriceLabel;
	public UILabel gameOverScoreLabel;
	public UILabel gameOverCoinsLabel;
	public UILabel gameOverBestScoreLabel;
	public UILabel newHighscore;
	public UIProgressBar continueSlider;
	private Texture2D tex;
	private int addTime;
	/// <summary>
	/// Static, so the count of game overs since the last interstitial survives Restart, which
	/// reloads the scene.
	/// </summary>
	public static int adsTimer = 0;

	internal int score = 0;
	internal int challenge;
	internal int coins;
	private bool isVideoContinue;

	void Awake ()
	{
		// A stored IsCoppa of 1 deactivates every object in coppa; any other value, including a
		// missing key read as 0, leaves them as placed.
		if (PlayerPrefs.GetInt("IsCoppa") == 1)
		{
			for (int i = 0; i < coppa.Length; i++) 
			{
				NGUITools.SetActive (coppa [i], false);
			}
		}

		if(Controller.isAdsEnable)
		{
			Controller.LoadInterstitial();
			Controller.LoadRewardVideo();
		}

		if (PlayerPrefs.GetInt("Mute") == 1)
		{
			AudioListener.pause = true;
		}
		else 
		{
			AudioListener.pause = false;
		}

		Application.targetFrameRate = 40;
		// Other objects reach this component through loaderGame, for example item pickups calling
		// CoinsBonus, so it is assigned here in Awake.
		loaderGame = loaderGameGO;
		Analytics.CustomEvent (SceneManager.GetActiveScene().name);
		NGUITools.SetActive (connectGoogle, true);
	}

	void Start ()
	{
		bestScoreLabel.text = PlayerPrefs.GetInt (SceneManager.GetActiveScene().name+"_BestScore").ToString ();
		score = 0;
		scoreLabel.text = "0";
		coinsLabel.text = "0";
		// A challenge of 0, which is also what an unset key returns, means no challenge in Score.
		challenge = PlayerPrefs.GetInt (SceneManager.GetActiveScene().name+"_Challenge");
	}

	public void Restart () 
	{
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}

	public void Quit ()
	{
		SceneManager.LoadScene("_Main");
	}

	public void Score () 
	{
		score++;
		scoreLabel.text = score.ToString ();
		ActiveAnimation.Play (scoreAnimation, AnimationOrTween.Direction.Forward);	

		// Score rises by one per call, so a target of 20 matches exactly once, on the twentieth
		// point.
		if (challenge != 0 && challenge == score) 
		{
			Challenge ();
		}
	}

	public void Challenge () 
	{
		PlayerPrefs.SetInt ("Challenge_Done", 1);
		PlayerPrefs.SetInt ("Achievement_Notifs", 1);
		PlayerPrefs.SetInt (SceneManager.GetActiveScene().name+"_Score", score);
		ActiveAnimation.Play (challengeAnimation, "Screen_PingPong", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
	}

	public void Coins () 
	{
		coins++;
		coinsLabel.text = coins.ToString ();
	}

	public void CoinsBonus ()
	{
		coins += 2;
		coinsLabel.text = coins.ToString ();
	}

	public void ContinueMenu () 
	{ 
		// Keeps the menu from opening over game over and a second countdown from starting.
		if (!gameOverMenu.activeSelf && !continueMenu.activeSelf) 
		{
			SoundGame.sound.ContinueTimer ();
			NGUITools.SetActive (continueMenu, true);
			// Started by name so Continue can stop it with StopCoroutine("ContinueStart").
			StartCoroutine("ContinueStart");
		}
	}

	public void Continue()
	{
		isVideoContinue = false;
		StopCoroutine ("ContinueStart");
		NGUITools.SetActive (continueMenu, false);
	}

	private IEnumerator ContinueStart()
	{
		continueSlider.value = 1;
		while (true)
		{
			// The step scales with frame time, so the bar drains about 0.25 per second: at 40 fps
			// each step is 0.25 × 0.025 = 0.00625, and 1.0 empties in about four seconds.
			var timer = 0.25f * Time.deltaTime;
			continueSlider.value -= timer;
			if (continueSlider.value <= 0)
			{
				break;
			}
			yield return new WaitForSeconds(0.01f);
		}
		if (!isVideoContinue)
		{
			GameOver ();
		}

	}

	public void ShowAds()
	{
		adsTimer++;

		if (Controller.isAdsEnable)
		{
			// Counting this call, more than five means the sixth game over since the last
			// interstitial or reward; with fewer, or no ad ready, a load is requested instead.
			if (adsTimer > 5 && Advertising.IsInterstitialAdReady ())
			{
				adsTimer = 0;
				Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds,AdLocation.LocationFromName("video"));
			}
			else
			{
				Controller.LoadInterstitial();
			}

			Controller.LoadRewardVideo();
		}
	}

	public void GameOver () 
	{
		// Runs once per scene; a later call, such as the countdown ending after the menu is
		// already up, does nothing.
		if (!gameOverMenu.activeSelf) 
		{
			SoundGame.sound.GameOver ();

			ShowAds();

			// With the Game_CoinX2 flag, coins bank double: 7 collected add 14 to Coins; with no
			// coins collected the plain branch runs and hides coinX2.
			if(PlayerPrefs.GetInt ("Game_CoinX2")==1 && coins != 0)
			{
				NGUITools.SetActive (coinX2Menu,false);
				PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + (coins*2));
				gameOverCoinsLabel.text = (coins*2).ToString();
				NGUITools.SetActive (coinX2,true);
			} else 
			{
				PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + coins);
				gameOverCoinsLabel.text = coins.ToString ();
				NGUITools.SetActive (coinX2,false);
			}
			
			if (score > PlayerPrefs.GetInt (SceneManager.GetActiveScene().name + "_BestScore")) 
			{
				PlayerPrefs.SetInt (SceneManager.GetActiveScene().name+"_BestScore", score);
				newHighscore.enabled = true;
				NGUITools.SetActive (bestScoreMenu,false);
			} 
			else 
			{
				newHighscore.enabled = false;
				NGUITools.SetActive (bestScoreMenu,true);
			}
			
			// The default of score makes a missing key pass the test, so the first run always
			// stores its score; later runs store only a score at least as high.
			if (score >= PlayerPrefs.GetInt (SceneManager.GetActiveScene().name+"_Score", score)) 
			{
				PlayerPrefs.SetInt (SceneManager.GetActiveScene().name+"_Score", score);
			}
			
			gameOverScoreLabel.text = score.ToString ();
			gameOverBestScoreLabel.text = PlayerPrefs.GetInt (SceneManager.GetActiveScene().name+"_BestScore").ToString ();
			ActiveAnimation.Play (continueAnimation, "Screen_Visibility", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);
			NGUITools.SetActive (gameOverMenu, true);
		}

	}

	public void ShowLeaderBoars()
	{
		if (!GameServices.IsInitialized())
		{
			Controller.Connect();
			GameServices.UserLoginSucceeded -= LoginSucceeded;
			// Removing before adding keeps repeated taps from stacking handlers.
			GameServices.UserLoginSucceeded += LoginSucceeded;
		}
		else
		{
			// Leaderboard ids come from the scene name: Game_Classic becomes
			// leaderboard_panda_classic.
			GameServices.ReportScore(PlayerPrefs.GetInt (SceneManager.GetActiveScene().name + "_BestScore"), SceneManager.GetActiveScene().name.Replace("Game_","leaderboard_panda_").ToLower(), null);
			GameServices.ShowLeaderboardUI (SceneManager.GetActiveScene().name.Replace("Game_","leaderboard_panda_").ToLower());
		}
		
	}
	
	private void LoginSucceeded()
	{
		ShowLeaderBoars();
		GameServices.UserLoginSucceeded -= LoginSucceeded;
	}

	// A handler still waiting for a login is taken off when the scene goes.
	void OnDestroy()
	{
		GameServices.UserLoginSucceeded -= LoginSucceeded;
	}

	public void Screehshot()
	{
		StartCoroutine(PostScreenshot());
	}
	
	private IEnumerator PostScreenshot()
	{		
		// Waits until the frame has finished rendering before capturing it; the last capture,
		// already shared, is released first.
		yield return new WaitForEndOfFrame();
		NGUITools.Destroy (tex);
		tex = Sharing.CaptureScreenshot ();
		Share ();
	}
	
	public void Share()
	{
		// A scene named Game_Classic with score 12 gives the text MyClassicscore:12.
		Sharing.ShareTexture2D (tex, "My Panda", "My"+SceneManager.GetActiveScene().name.Replace("Game_",string.Empty)+"score:"+score,string.Empty);
	}


	public void PurchaseCoinsX2InGames()
	{
		Controller.PurchaseCoinsX2InGames ();
	}

	public void RewardCoinsX2InGames()
	{
		PlayerPrefs.SetInt ("Game_CoinX2", 1);
		NGUITools.SetActive (IAPCoinsX2Menu, false);
	}

	public void VideoRewardContinue()
	{
		// Offers the video only while more than 5% of the countdown remains, about 0.2 seconds at
		// the drain rate.
		if (continueSlider.value > 0.05f)
		{
			
			if (Advertising.IsRewardedAdReady())
			{
				Advertising.ShowRewardedAd (RewardedAdNetwork.UnityAds,AdLocation.LocationFromName("rewardedVideo"));
			}
			else
			{
				Controller.LoadRewardVideo();
			}
		}
	}

	public void RewardVideo() 
	{
		// Set before the continue button's handlers run, so a countdown that ends anyway skips
		// GameOver; resetting adsTimer makes the next interstitial wait another six game overs.
		isVideoContinue = true;
		EventDelegate.Execute (continueButton.onClick);
		adsTimer = 0;
		SoundGame.sound.ContinueTimer ();
	}
}
