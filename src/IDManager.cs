/*
 * Runs the home screen's money side: interstitial and banner ads, store purchase buttons, rewarded
 * videos with a coin-paid fallback, a daily special-offer countdown and screen analytics events.
 * Awake publishes an inspector-chosen instance through the static idManager and restores the
 * connection state; Start then fills price labels from Controller, may schedule the offer
 * countdown and starts a one-second ad clock. Reward amounts are read from UILabel texts, parsed
 * as integers after stripping commas, and handed to Loader through its static add or subtract
 * fields followed by an Immediate call. A VideoReward method raises one reward flag before a video
 * or fallback is shown, and RewardVideo or NoVideoPurchase later read that flag to decide what to
 * grant.
 */
using EasyMobile;
using UnityEngine;
using UnityEngine.Analytics;
using System;

/// <summary>
/// Mixes per-instance inspector references with static fields (adsTimer, customName, marketName,
/// idManager) that every instance and other classes share.
/// </summary>
public class IDManager : MonoBehaviour {

	/// <summary>
	/// Parsed with int.Parse without removing commas, unlike the other labels here, so its text
	/// must be plain digits such as "5"; "1,000" would throw a FormatException.
	/// </summary>
	public UILabel diamondReward;

	/// <summary>
	/// Six mutually exclusive reward flags: each VideoReward method sets one true and the other
	/// five false, and the grant chains test them in a fixed order (energy, diamond, potion,
	/// market, custom, wheel).
	/// </summary>
	private bool isRewardEnergy;
	private bool isRewardDiamond;
	private bool isRewardPotion;
	private bool isRewardMarket;
	private bool isRewardCustom;
	private bool isRewardWheel;

	/// <summary>
	/// Chooses which Custom item gets ItemPurchased when the custom reward is granted; it is
	/// compared against exact, case-sensitive names, and a value matching none of them grants no
	/// item.
	/// </summary>
	public static string customName;

	/// <summary>
	/// While a banner shows, its relativeOffset.y is -0.07 so the menu sits below the ad;
	/// HideBanner puts it back to 0.
	/// </summary>
	public UIAnchor topMenu;

	public GameObject[] connectIos;
	/// <summary>
	/// Awake activates every object in this array each time the scene starts.
	/// </summary>
	public GameObject[] connectGoogle;
	public GameObject oneShotOfferMenu;
	public GameObject diamondsOneShotOfferMenu;
	public GameObject coinsOneShotOfferMenu;
	public GameObject specialOfferMenu;
	public GameObject diamondsMenu;
	public GameObject coinsMenu;
	public GameObject noVideoMenu; // No video on No Video Watched
	/// <summary>
	/// VideoRewardCustom is the one path that activates this menu when no video is ready; the other
	/// VideoReward methods deactivate it.
	/// </summary>
	public GameObject noVideoPurchaseMenu; // No video on Market or Pet
	public GameObject policyMenu;

	public UILabel offerTimer;
	public UILabel offerTimerAlwaysVisible;
	public GameObject specialOfferVignette;
	/// <summary>
	/// Seconds left in the special-offer countdown, at most 1800 (30 minutes) as set here;
	/// SpecialOfferTimer lowers it by one each second and saves it to "Special_Offer_Timer" on
	/// multiples of 20.
	/// </summary>
	private int timer;

	public Animation diamondAnimation;
	public Animation potionAnimation;

	/// <summary>
	/// Coin amounts of the five diamond-to-coin packs; "1,500" is read as 1500.
	/// </summary>
	public UILabel IAPCoins1Label;
	public UILabel IAPCoins2Label;
	public UILabel IAPCoins3Label;
	public UILabel IAPCoins4Label;
	public UILabel IAPCoins5Label;

	public UILabel IAPDiamonds1Label;
	public UILabel IAPDiamonds2Label;
	public UILabel IAPDiamonds3Label;
	public UILabel IAPDiamonds4Label;
	public UILabel IAPDiamonds5Label;
	public UILabel IAPDiamonds6Label;

	public UILabel IAPBigPackDiamondsLabel;
	public UILabel IAPBigPackCoinsLabel;
	public UILabel IAPBigPackPotionsLabel;

	public UILabel IAPPandaPackDiamondsLabel;
	public UILabel IAPPandaPackCoinsLabel;
	public UILabel IAPPandaPackPotionsLabel;

	public UILabel IAPSpecialOfferDiamondsLabel;
	public UILabel IAPSpecialOfferCoinsLabel;
	public UILabel IAPSpecialOfferPotionsLabel;

	public UILabel IAPOneShotOfferDiamondsLabel;
	public UILabel IAPOneShotOfferCoinsLabel;
	public UILabel IAPOneShotOfferPotionsLabel;

	public UILabel IAPDiamondsOneShotOfferDiamondsLabel;
	public UILabel IAPDiamondsOneShotOfferCoinsLabel;
	public UILabel IAPDiamondsOneShotOfferPotionsLabel;

	public UILabel IAPCoinsOneShotOfferDiamondsLabel;
	public UILabel IAPCoinsOneShotOfferCoinsLabel;
	public UILabel IAPCoinsOneShotOfferPotionsLabel;

	/// <summary>
	/// Diamond costs of the coin packs, compared with Loader.diamonds in InitIapCoins and
	/// subtracted in PurchaseCoins; Start does not write these, so their text comes from the scene.
	/// </summary>
	public UILabel IAPCoins1PriceLabel;
	public UILabel IAPCoins2PriceLabel;
	public UILabel IAPCoins3PriceLabel;
	public UILabel IAPCoins4PriceLabel;
	public UILabel IAPCoins5PriceLabel;

	/// <summary>
	/// Start fills these with Controller's store price strings; this class only displays them and
	/// never parses them.
	/// </summary>
	public UILabel IAPDiamonds1PriceLabel;
	public UILabel IAPDiamonds2PriceLabel;
	public UILabel IAPDiamonds3PriceLabel;
	public UILabel IAPDiamonds4PriceLabel;
	public UILabel IAPDiamonds5PriceLabel;
	public UILabel IAPDiamonds6PriceLabel;

	public UILabel IAPSpecialOfferPriceLabel;
	public UILabel IAPOneShotOfferPriceLabel;
	public UILabel IAPBigPackPriceLabel;
	public UILabel IAPPandaPackPriceLabel;
	public UILabel IAPDiamondsOneShotOfferPriceLabel;
	public UILabel IAPCoinsOneShotOfferPriceLabel;

	public UILabel IAPCoinsX2InGamesPriceLabel;

	/// <summary>
	/// Each offer shows two Controller prices, the regular one in the *PriceLabel and the
	/// discounted one here.
	/// </summary>
	public UILabel IAPSpecialOfferPriceDiscountLabel;
	public UILabel IAPOneShotOfferPriceDiscountLabel;
	public UILabel IAPBigPackPriceDiscountLabel;
	public UILabel IAPPandaPackPriceDiscountLabel;
	public UILabel IAPDiamondsOneShotOfferPriceDiscountLabel;
	public UILabel IAPCoinsOneShotOfferPriceDiscountLabel;

	/// <summary>
	/// Coin cost of granting a video reward without watching; InitNoVideo compares it with
	/// Loader.coins and NoVideoPurchase subtracts it.
	/// </summary>
	public UILabel noVideoPriceLabel;

	public GameObject IAPCoinsX2Menu;

	/// <summary>
	/// Overlays for the coin packs, made visible by InitIapCoins when the diamond balance is below
	/// that pack's price.
	/// </summary>
	public GameObject IAPNoCoins1;
	public GameObject IAPNoCoins2;
	public GameObject IAPNoCoins3;
	public GameObject IAPNoCoins4;
	public GameObject IAPNoCoins5;

	public GameObject noVideoNoCoins;

	public GameObject restoreMenu;

	// Market Name
	public static string marketName = null;

	/// <summary>
	/// Seconds counted by AdsTimer since the last interstitial; static, so it outlives scene
	/// reloads and is shared, and each instance that runs Start adds its own one-per-second tick.
	/// </summary>
	static int adsTimer;

	public static string item;

	/// <summary>
	/// Assigned in the inspector and copied into the static idManager by Awake, so static callers
	/// reach the referenced object, which need not be the one running Awake.
	/// </summary>
	public IDManager idManagerGO;
	public static IDManager idManager;

	/// <summary>
	/// Runs before Start, so the static idManager is set before other scripts' Start methods use
	/// it.
	/// </summary>
	private void Awake() {

		idManager = idManagerGO;

		// Any stored value other than 2, including 1, is reset to 0, so only the authenticated
		// state makes the app reconnect on launch.
		if(PlayerPrefs.GetInt("IsConnected") != 2)   // IsConnected = 0 (Switch OFF) // IsConnected = 1 (Switch ON) // IsConnected = 2 (Switch ON + Authenticate)
			PlayerPrefs.SetInt("IsConnected", 0);    // On passe de X à 0 pour le premier login
		else
			Connect();

		// Activated unconditionally, whatever the connection state.
		for (int i=0; i<connectGoogle.Length; i++) {
			NGUITools.SetActive(connectGoogle[i], true);
		}

	}

	/// <summary>
	/// Order matters: SpecialOffer is invoked 2 seconds later and relies on the "Special_Offer" and
	/// "Special_Offer_Timer" values this method may have reset.
	/// </summary>
	public void Start() {

		// PlayerPrefs.GetInt returns 0 for a missing key, so the policy menu shows on a first
		// launch and keeps showing until AcceptPolicy stores 1.
		if(PlayerPrefs.GetInt("Policy") == 0)
			NGUITools.SetActive(policyMenu, true);

		// A new day clears the offer state, including the expired state 2, so the offer can run
		// again that day.
		if(TimeCompare.newDay) {
			PlayerPrefs.SetInt("Special_Offer", 0);
			PlayerPrefs.SetInt("Offer_Was_Shown", 0);
		}

		// During the tutorial neither branch runs: no offer is scheduled and the stored timer is
		// left as it is.
		if(TutoManager.isTutoEnable == false) {
			// Needs an even bonusDay above 1 and an offer not yet expired (state 2): bonusDay 2, 4
			// or 6 qualifies, 1 and 3 do not.
			if(PlayerPrefs.GetInt("Special_Offer") != 2 && BonusManager.bonusDay % 2 == 0 && BonusManager.bonusDay > 1) // Un jour sur deux
				Invoke("SpecialOffer", 2f);
			else {
				// Storing 1800 tells SpecialOffer to start a fresh countdown next time rather than
				// resume one.
				PlayerPrefs.SetInt("Special_Offer_Timer", 1800);
				NGUITools.SetActive(specialOfferVignette, false);
			}
		}

		// The method is found by name, so renaming AdsTimer breaks this string without a compile
		// error.
		InvokeRepeating("AdsTimer", 0, 1f);

		NGUITools.SetActive(restoreMenu, false);

		// The stored flag keeps the double-coins offer hidden on every launch after
		// RewardCoinsX2InGames has run.
		if(PlayerPrefs.GetInt("Game_CoinX2") == 1)
			NGUITools.SetActive(IAPCoinsX2Menu, false);

		// Load IAP prices

		// Diamonds
		IAPDiamonds1PriceLabel.text = Controller.IAPDiamonds1Price;
		// Prices are copied once here; a label changes later only if something assigns it again.
		IAPDiamonds2PriceLabel.text = Controller.IAPDiamonds2Price;
		IAPDiamonds3PriceLabel.text = Controller.IAPDiamonds3Price;
		IAPDiamonds4PriceLabel.text = Controller.IAPDiamonds4Price;
		IAPDiamonds5PriceLabel.text = Controller.IAPDiamonds5Price;
		IAPDiamonds6PriceLabel.text = Controller.IAPDiamonds6Price;

		IAPBigPackPriceLabel.text = Controller.IAPBigPackPrice;
		IAPBigPackPriceDiscountLabel.text = Controller.IAPBigPackDiscountPrice;

		IAPPandaPackPriceLabel.text = Controller.IAPPandaPackPrice;
		IAPPandaPackPriceDiscountLabel.text = Controller.IAPPandaPackDiscountPrice;

		IAPSpecialOfferPriceLabel.text = Controller.IAPSpecialOfferPrice;
		IAPSpecialOfferPriceDiscountLabel.text = Controller.IAPSpecialOfferDiscountPrice;

		IAPOneShotOfferPriceLabel.text = Controller.IAPOneShotOfferPrice;
		IAPOneShotOfferPriceDiscountLabel.text = Controller.IAPOneShotOfferDiscountPrice;

		IAPDiamondsOneShotOfferPriceLabel.text = Controller.IAPDiamondsOneShotOfferPrice;
		IAPDiamondsOneShotOfferPriceDiscountLabel.text = Controller.IAPDiamondsOneShotOfferDiscountPrice;

		IAPCoinsOneShotOfferPriceLabel.text = Controller.IAPCoinsOneShotOfferPrice;
		IAPCoinsOneShotOfferPriceDiscountLabel.text = Controller.IAPCoinsOneShotOfferDiscountPrice;

		IAPCoinsX2InGamesPriceLabel.text = Controller.IAPCoinsX2InGamesPrice;

		// Same event that Home_ScreenAnalytic sends, so the home screen is counted on entry as
		// well as on return.
		Analytics.CustomEvent("Home");

	}

	/// <summary>
	/// Called once per second from the InvokeRepeating in Start; ShowAds and ShowAdsImmediate
	/// compare the count with their thresholds.
	/// </summary>
	void AdsTimer() {
		adsTimer++;
	}

	public void ShowBanner() {
		// The banner needs a visible top menu, ads enabled and no tutorial; when any of these
		// fails nothing happens and the offset stays as it was.
		if (topMenu != null && topMenu.gameObject.activeInHierarchy && Controller.isAdsEnable && !TutoManager.isTutoEnable) {
			topMenu.relativeOffset.y = -0.07f;
			Advertising.ShowBannerAd(BannerAdPosition.Top, BannerAdSize.SmartBanner);
		}        
	}

	/// <summary>
	/// Unlike HideBanner, it leaves topMenu.relativeOffset.y at -0.07, so the menu stays lowered
	/// until HideBanner runs.
	/// </summary>
	public static void HideStaticBanner() {
		Advertising.HideBannerAd();
	}

	public void HideBanner() {
		Advertising.HideBannerAd();

		topMenu.relativeOffset.y = 0;
	}

	/// <summary>
	/// An interstitial needs more than 120 seconds on adsTimer and a ready Unity Ads interstitial
	/// for the "mixed" location; otherwise Controller.LoadInterstitialIAP runs instead.
	/// </summary>
	public void ShowAds() {
		
		if(Controller.isAdsEnable && !TutoManager.isTutoEnable) {

			// At 121 seconds with an ad ready it shows and the clock restarts at 0; at 120 it
			// falls to the else branch.
			if(adsTimer>120 && Advertising.IsInterstitialAdReady(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("mixed"))) {
				adsTimer=0;
				Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("mixed"));
			}

			else // IAP CASE
				Controller.LoadInterstitialIAP();


			// Runs on both branches, so a rewarded video is requested whenever ads are enabled
			// outside the tutorial.
			Controller.LoadRewardVideo();

		}

	}

	/// <summary>
	/// Static copy of ShowAds with a 15-second threshold, callable without an instance: at adsTimer
	/// 16 with an ad ready it shows, at 15 it goes to the IAP branch.
	/// </summary>
	public static void ShowAdsImmediate() {

		if(Controller.isAdsEnable && !TutoManager.isTutoEnable) {

			if(adsTimer>15 && Advertising.IsInterstitialAdReady(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("mixed"))) {
				adsTimer=0; 
				Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("mixed"));
			}

			else // IAP CASE
				Controller.LoadInterstitialIAP();


			Controller.LoadRewardVideo();

		}

	}

	////////////// IAP DIAMONDS  ///////////////////////
	public void PurchaseDiamonds1() {
		// Purchase methods only forward to Controller; the Reward methods further down are the
		// ones that grant contents, and these forwarders don't call them.
		Controller.PurchaseDiamonds1();
	}

	public void PurchaseDiamonds2() {
		Controller.PurchaseDiamonds2();
	}

	public void PurchaseDiamonds3() {
		Controller.PurchaseDiamonds3();
	}

	public void PurchaseDiamonds4() {
		Controller.PurchaseDiamonds4();
	}

	public void PurchaseDiamonds5() {
		Controller.PurchaseDiamonds5();
	}

	public void PurchaseDiamonds6() {
		Controller.PurchaseDiamonds6();
	}
	////////////////////////////////////////////////////

	public void PurchaseCoinsX2InGames() {
		Controller.PurchaseCoinsX2InGames();
	}

	public void PurchaseSpecialOffer() {
		Controller.PurchaseSpecialOffer();
	}

	public void PurchaseBigPack() {
		Controller.PurchaseBigPack();
	}

	public void PurchasePandaPack() {
		Controller.PurchasePandaPack();
	}

	public void PurchaseOneShotOffer() {
		Controller.PurchaseOneShotOffer();
	}

	public void PurchaseDiamondsOneShotOffer() {
		Controller.PurchaseDiamondsOneShotOffer();
	}

	public void PurchaseCoinsOneShotOffer() {
		Controller.PurchaseCoinsOneShotOffer();
	}

	////////// AUTO MENU LAUNCHER //////////
	public void SpecialOfferOpen() {
		Controller.ShowStartIAP();
	}

	/// <summary>
	/// Called by name from Start's Invoke, 2 seconds after the scene starts.
	/// </summary>
	void SpecialOffer() {
		// Activation and its sound happen once per state change, and not while a level-up is
		// pending; the vignette and countdown below start either way.
		if(PlayerPrefs.GetInt("Special_Offer") != 1 && !LevelManager.isWaitingLevelUp) {
			PlayerPrefs.SetInt("Special_Offer", 1); // Activate
			Sound.sound.SpecialOffer(); // Play a small sound
		}

		NGUITools.SetActive(specialOfferVignette, true);

		// A value other than 1800 is a saved countdown, resumed after subtracting
		// TimeCompare.timeDiff: a saved 900 and a timeDiff of 300 resume at 600, with the fraction
		// of timeDiff dropped by the int cast.
		if(PlayerPrefs.GetInt("Special_Offer_Timer") != 1800) { // Don't start when the menu is opened the first time
			timer = PlayerPrefs.GetInt("Special_Offer_Timer") - (int)TimeCompare.timeDiff;
			PlayerPrefs.SetInt("Special_Offer_Timer", timer);
		}

		else
			timer = 1800; // 1800

		// Cancelling first keeps a second call from stacking another repeating countdown that
		// would make the timer fall twice per second.
		CancelInvoke("SpecialOfferTimer");
		InvokeRepeating("SpecialOfferTimer", 0, 1f);

	}

	/// <summary>
	/// With timer at 1799 the labels read "29:59"; a resumed value of zero or below skips straight
	/// to the expiry branch on the first tick.
	/// </summary>
	void SpecialOfferTimer() {
		
		if(timer > 0) {

			// Decrementing before the save check means values 1780, 1760 and so on are stored;
			// quitting at 1765 resumes from 1780 minus the elapsed time.
			timer--;

			if(timer % 20 == 0) // We save every 20 s
				PlayerPrefs.SetInt("Special_Offer_Timer", timer);

			TimeSpan time = TimeSpan.FromSeconds(timer);
			string sceneTimer = string.Format ("{0:D2}:{1:D2}", time.Minutes, time.Seconds);

			offerTimer.text = sceneTimer;
			offerTimerAlwaysVisible.text = sceneTimer;
		}
		else {
			// State 2 marks the offer finished for the day; Start skips it until a new day resets
			// it, and the timer is restored to 1800 for that next run.
			PlayerPrefs.SetInt("Special_Offer", 2);
			PlayerPrefs.SetInt("Special_Offer_Timer", 1800);
			NGUITools.SetActive(specialOfferVignette, false); // hide Home specialOfferVignette

		}

	}

	void OneShotOffer() {



	}

	void DiamondsOneShotOffer() {

	}

	void CoinsOneShotOffer() {

	}

	/// <summary>
	/// Shares Controller.ShowNoMoneyIAP with InitLimitedOfferDiamonds, so both buttons open the
	/// same screen.
	/// </summary>
	public void InitLimitedOfferCoin() {
        Controller.ShowNoMoneyIAP();
	}

	/// <summary>
	/// Opens the coin shop and, per pack, shows the overlay only when Loader.diamonds is below the
	/// price: with 40 diamonds a "50" pack is overlaid and a "30" pack is not.
	/// </summary>
	public void InitIapCoins() {

		NGUITools.SetActive(coinsMenu, true);

		// A price text that isn't digits and commas makes int.Parse throw, which stops the
		// remaining pack checks.
		if(Loader.diamonds >= int.Parse(IAPCoins1PriceLabel.text.Replace(",", string.Empty)))
			NGUITools.SetActive(IAPNoCoins1, false);
		else
			NGUITools.SetActive(IAPNoCoins1, true);

		if(Loader.diamonds >= int.Parse(IAPCoins2PriceLabel.text.Replace(",", string.Empty)))
			NGUITools.SetActive(IAPNoCoins2, false);
		else
			NGUITools.SetActive(IAPNoCoins2, true);

		if(Loader.diamonds >= int.Parse(IAPCoins3PriceLabel.text.Replace(",", string.Empty)))
			NGUITools.SetActive(IAPNoCoins3, false);
		else
			NGUITools.SetActive(IAPNoCoins3, true);

		if(Loader.diamonds >= int.Parse(IAPCoins4PriceLabel.text.Replace(",", string.Empty)))
			NGUITools.SetActive(IAPNoCoins4, false);
		else
			NGUITools.SetActive(IAPNoCoins4, true);

		if(Loader.diamonds >= int.Parse(IAPCoins5PriceLabel.text.Replace(",", string.Empty)))
			NGUITools.SetActive(IAPNoCoins5, false);
		else
			NGUITools.SetActive(IAPNoCoins5, true);
		
	}

	public void InitLimitedOfferDiamonds() {
		Controller.ShowNoMoneyIAP();
    }

	/// <summary>
	/// Coins are added and diamonds subtracted through Loader's static fields, each set just before
	/// its Immediate call; InitIapCoins then redraws the overlays for the new balance.
	/// </summary>
	public void PurchaseCoins1() {
		Loader.coinsAdd = int.Parse(IAPCoins1Label.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();

		Loader.diamondsSubstract = int.Parse(IAPCoins1PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

		InitIapCoins();
	}

	/// <summary>
	/// Same as PurchaseCoins1 with pack 2's amount and price labels.
	/// </summary>
	public void PurchaseCoins2() {
		Loader.coinsAdd = int.Parse(IAPCoins2Label.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();

		Loader.diamondsSubstract = int.Parse(IAPCoins2PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

		InitIapCoins();
	}

	/// <summary>
	/// Same pattern with pack 3's labels.
	/// </summary>
	public void PurchaseCoins3() {
		Loader.coinsAdd = int.Parse(IAPCoins3Label.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();

		Loader.diamondsSubstract = int.Parse(IAPCoins3PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

		InitIapCoins();
	}

	/// <summary>
	/// Same pattern with pack 4's labels.
	/// </summary>
	public void PurchaseCoins4() {
		Loader.coinsAdd = int.Parse(IAPCoins4Label.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();

		Loader.diamondsSubstract = int.Parse(IAPCoins4PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

		InitIapCoins();
	}

	/// <summary>
	/// Same pattern with pack 5's labels.
	/// </summary>
	public void PurchaseCoins5() {
		Loader.coinsAdd = int.Parse(IAPCoins5Label.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();

		Loader.diamondsSubstract = int.Parse(IAPCoins5PriceLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

		InitIapCoins();
	}

	/// <summary>
	/// Adds the diamond amount shown on pack 1's label; no currency is taken here.
	/// </summary>
	public void RewardDiamonds1() {
		Loader.diamondsAdd = int.Parse(IAPDiamonds1Label.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

	}

	/// <summary>
	/// Same as RewardDiamonds1 for pack 2.
	/// </summary>
	public void RewardDiamonds2() {
		Loader.diamondsAdd = int.Parse(IAPDiamonds2Label.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

	}

	/// <summary>
	/// Same as RewardDiamonds1 for pack 3.
	/// </summary>
	public void RewardDiamonds3() {
		Loader.diamondsAdd = int.Parse(IAPDiamonds3Label.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

	}

	/// <summary>
	/// Same as RewardDiamonds1 for pack 4.
	/// </summary>
	public void RewardDiamonds4() {
		Loader.diamondsAdd = int.Parse(IAPDiamonds4Label.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

	}

	/// <summary>
	/// Same as RewardDiamonds1 for pack 5.
	/// </summary>
	public void RewardDiamonds5() {
		Loader.diamondsAdd = int.Parse(IAPDiamonds5Label.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

	}

	/// <summary>
	/// Same as RewardDiamonds1 for pack 6.
	/// </summary>
	public void RewardDiamonds6() {
		Loader.diamondsAdd = int.Parse(IAPDiamonds6Label.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

	}

	void NoAds() {

	}

	/// <summary>
	/// The stored flag is what Start reads to keep the double-coins menu hidden on later launches.
	/// </summary>
	public void RewardCoinsX2InGames() {
		PlayerPrefs.SetInt("Game_CoinX2", 1);
		NGUITools.SetActive(IAPCoinsX2Menu, false);
	}

	public void RewardSpecialOffer() {
		// Grants diamonds, then coins, then potions, each amount read from this offer's labels.
		Loader.diamondsAdd = int.Parse(IAPSpecialOfferDiamondsLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

		Loader.coinsAdd = int.Parse(IAPSpecialOfferCoinsLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();

		// Potions bypass Loader and are added straight to the "PotionEnergy" pref.
		PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + int.Parse(IAPSpecialOfferPotionsLabel.text.Replace(",", string.Empty)));
	}
		
	/// <summary>
	/// Same three-part grant from the big-pack labels.
	/// </summary>
	public void RewardBigPack() {
		Loader.diamondsAdd = int.Parse(IAPBigPackDiamondsLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

		Loader.coinsAdd = int.Parse(IAPBigPackCoinsLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();

		PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + int.Parse(IAPBigPackPotionsLabel.text.Replace(",", string.Empty)));
	}

	/// <summary>
	/// Same three-part grant from the panda-pack labels.
	/// </summary>
	public void RewardPandaPack() {
		Loader.diamondsAdd = int.Parse(IAPPandaPackDiamondsLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

		Loader.coinsAdd = int.Parse(IAPPandaPackCoinsLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();

		PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + int.Parse(IAPPandaPackPotionsLabel.text.Replace(",", string.Empty)));
	}

	/// <summary>
	/// Same three-part grant from the one-shot offer labels.
	/// </summary>
	public void RewardOneShotOffer() {
		Loader.diamondsAdd = int.Parse(IAPOneShotOfferDiamondsLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

		Loader.coinsAdd = int.Parse(IAPOneShotOfferCoinsLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();

		PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + int.Parse(IAPOneShotOfferPotionsLabel.text.Replace(",", string.Empty)));
	}

	/// <summary>
	/// Same three-part grant from the diamonds one-shot offer labels.
	/// </summary>
	public void RewardDiamondsOneShotOffer() {
		Loader.diamondsAdd = int.Parse(IAPDiamondsOneShotOfferDiamondsLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

		Loader.coinsAdd = int.Parse(IAPDiamondsOneShotOfferCoinsLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();

		PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + int.Parse(IAPDiamondsOneShotOfferPotionsLabel.text.Replace(",", string.Empty)));
	}

	/// <summary>
	/// Same three-part grant from the coins one-shot offer labels.
	/// </summary>
	public void RewardCoinsOneShotOffer() {
		Loader.diamondsAdd = int.Parse(IAPCoinsOneShotOfferDiamondsLabel.text.Replace(",", string.Empty));
		Loader.DiamondsImmediate();

		Loader.coinsAdd = int.Parse(IAPCoinsOneShotOfferCoinsLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();

		PlayerPrefs.SetInt("PotionEnergy", PlayerPrefs.GetInt("PotionEnergy") + int.Parse(IAPCoinsOneShotOfferPotionsLabel.text.Replace(",", string.Empty)));
	}

	//////////////////////////////// VIDEOS REWARD ////////////////////////////////
	public void VideoRewardEnergy() {
		
		// Raising energy and lowering the other five flags fixes which reward a later RewardVideo
		// or NoVideoPurchase grants.
		isRewardEnergy = true;
		isRewardDiamond = false;
		isRewardPotion = false;
		isRewardMarket = false;
		isRewardCustom = false;
		isRewardWheel = false;

		// A ready video is shown and nothing is granted here; otherwise a new video is requested
		// and the coin-paid fallback menu opens.
		if (Advertising.IsRewardedAdReady())
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));

		else {
			Controller.LoadRewardVideo();
			NGUITools.SetActive(noVideoPurchaseMenu, false);
			InitNoVideo();
		}
	}

	/// <summary>
	/// Same as VideoRewardEnergy, selecting the diamond reward.
	/// </summary>
	public void VideoRewardDiamond() {

		isRewardEnergy = false;
		isRewardDiamond = true;
		isRewardPotion = false;
		isRewardMarket = false;
		isRewardCustom = false;
		isRewardWheel = false;

		if (Advertising.IsRewardedAdReady())
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));

		else {
			Controller.LoadRewardVideo();
			NGUITools.SetActive(noVideoPurchaseMenu, false);
			InitNoVideo();
		}

	}

	/// <summary>
	/// Same as VideoRewardEnergy, selecting the potion reward.
	/// </summary>
	public void VideoRewardPotion() {

		isRewardPotion = true;
		isRewardEnergy = false;
		isRewardDiamond = false;
		isRewardMarket = false;
		isRewardCustom = false;
		isRewardWheel = false;

		if (Advertising.IsRewardedAdReady())
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));

		else {
			Controller.LoadRewardVideo();
			NGUITools.SetActive(noVideoPurchaseMenu, false);
			InitNoVideo();
		}

	}

	/// <summary>
	/// Same as VideoRewardEnergy, selecting the market reward; marketName must already hold the
	/// item's key.
	/// </summary>
	public void VideoRewardMarket() {

		isRewardMarket = true;
		isRewardPotion = false;
		isRewardEnergy = false;
		isRewardDiamond = false;
		isRewardCustom = false;
		isRewardWheel = false;

		if (Advertising.IsRewardedAdReady())
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));

		else {
			Controller.LoadRewardVideo();
			NGUITools.SetActive(noVideoPurchaseMenu, false);
			InitNoVideo();
		}

	}

	/// <summary>
	/// Same as VideoRewardEnergy, selecting the custom item named by customName.
	/// </summary>
	public void VideoRewardCustom() {

		isRewardMarket = false;
		isRewardPotion = false;
		isRewardEnergy = false;
		isRewardDiamond = false;
		isRewardCustom = true;
		isRewardWheel = false;

		if (Advertising.IsRewardedAdReady())
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));

		else {
			Controller.LoadRewardVideo();
			// Differs from the other VideoReward methods by activating noVideoPurchaseMenu in the
			// no-video case.
			NGUITools.SetActive(noVideoPurchaseMenu, true);
			InitNoVideo();
		}            

	}

	/// <summary>
	/// Same as VideoRewardEnergy, selecting a wheel spin.
	/// </summary>
	public void VideoRewardWheel() {

		isRewardMarket = false;
		isRewardPotion = false;
		isRewardEnergy = false;
		isRewardDiamond = false;
		isRewardCustom = false;
		isRewardWheel = true;

		if (Advertising.IsRewardedAdReady())
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));

		else {
			Controller.LoadRewardVideo();
			NGUITools.SetActive(noVideoPurchaseMenu, false);
			InitNoVideo();
		}

	}

	/// <summary>
	/// With 80 coins and a price of "100", the no-coins overlay shows; the menu opens in both
	/// cases.
	/// </summary>
	private void InitNoVideo() {

		if(Loader.coins >= int.Parse(noVideoPriceLabel.text.Replace(",", string.Empty)))
			NGUITools.SetActive(noVideoNoCoins, false);
		else
			NGUITools.SetActive(noVideoNoCoins, true);

		NGUITools.SetActive(noVideoMenu, true);
	}

	/// <summary>
	/// Coin-paid twin of RewardVideo: it charges the fallback price first, then grants whichever
	/// flag is set; it leaves adsTimer alone, and only the energy and diamond branches play the
	/// bonus sound.
	/// </summary>
	public void NoVideoPurchase() {

		Loader.coinsSubstract = int.Parse(noVideoPriceLabel.text.Replace(",", string.Empty));
		Loader.CoinsImmediate();

		// Only the first raised flag in this order is granted; with none raised the coins are
		// still taken and nothing is given.
		if (isRewardEnergy) {
			// Energy gives 0.5 through BarManager.addEnergy, the potion branch gives 1.
			BarManager.addEnergy = 0.5f;
			CharacterManager.bar.BarEnergy();
			CharacterManager.bar.TooTiredToPLay();
			Sound.sound.Bonus();
		}


		else if (isRewardDiamond) {
			ActiveAnimation.Play (diamondAnimation, "Video_Diamond", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);

			// The diamond amount comes from diamondReward's text, parsed without stripping commas.
			Loader.diamondsAdd = int.Parse(diamondReward.text);
			Loader.DiamondsImmediate();
			Sound.sound.Bonus();
		}

		else if (isRewardPotion) {

			BarManager.addEnergy = 1f;
			CharacterManager.bar.BarEnergy();
			AnimationManager.animationManager.Potions();
			ActiveAnimation.Play (potionAnimation, "Room_Potions", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);
			Lamp.isPotionFree = false;

		}

		else if (isRewardMarket) {
			// marketName is used directly as the PlayerPrefs key whose count goes up by one, and
			// "buyer" counts every market grant.
			PlayerPrefs.SetInt(marketName, PlayerPrefs.GetInt(marketName) + 1);
			PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
		}
		else if (isRewardCustom) {

			// Each name maps to one Custom item; keep these strings in step with whatever sets
			// customName.
			if (customName == "Cloth") {
				Custom.custom.dressingCloth.ItemPurchased();
			}
			else if (customName == "Skin") {
				Custom.custom.dressingSkin.ItemPurchased();
			}
			else if (customName == "Eyes") {
				Custom.custom.dressingEyes.ItemPurchased();
			}
			else if (customName == "Glass") {
				Custom.custom.dressingGlasses.ItemPurchased();
			}
			else if (customName == "Hat") {
				Custom.custom.dressingHat.ItemPurchased();
			}
			else if (customName == "LivingSky") {
				Custom.custom.livingSky.ItemPurchased();
			}
			else if (customName == "LivingLeft") {
				Custom.custom.livingLeft.ItemPurchased();
			}
			else if (customName == "LivingRight") {
				Custom.custom.livingRight.ItemPurchased();
			}
			else if (customName == "LivingCarpet") {
				Custom.custom.livingCarpet.ItemPurchased();
			}
			else if (customName == "LivingGround") {
				Custom.custom.livingGround.ItemPurchased();
			}
			else if (customName == "RoomWall") {
				Custom.custom.roomWall.ItemPurchased();
			}
			else if (customName == "RoomBed") {
				Custom.custom.roomBed.ItemPurchased();
			}
			else if (customName == "RoomShelf") {
				Custom.custom.roomShelf.ItemPurchased();
			}
			else if (customName == "RoomLamp") {
				Custom.custom.roomLamp.ItemPurchased();
			}
			else if (customName == "RoomPillow") {
				Custom.custom.roomPillow.ItemPurchased();
			}
			else if (customName == "KitchenWall") {
				Custom.custom.kitchenWall.ItemPurchased();
			}
			else if (customName == "KitchenTable") {
				Custom.custom.kitchenTable.ItemPurchased();
			}
			else if (customName == "KitchenWindow") {
				Custom.custom.kitchenWindow.ItemPurchased();
			}
			else if (customName == "KitchenFridge") {
				Custom.custom.kitchenFridge.ItemPurchased();
			}
			else if (customName == "BathroomWall") {
				Custom.custom.bathroomWall.ItemPurchased();
			}
			else if (customName == "BathroomTowel") {
				Custom.custom.bathroomTowel.ItemPurchased();
			}
			else if (customName == "BathroomCarpet") {
				Custom.custom.bathroomCarpet.ItemPurchased();
			}
			else if (customName == "BathroomGround") {
				Custom.custom.bathroomGround.ItemPurchased();
			}
			else if (customName == "BathroomMirror") {
				Custom.custom.bathroomMirror.ItemPurchased();
			}
		}
		else if (isRewardWheel) {
			// Grants the wheel reward by starting a spin on the static wheel instance.
			Wheel.wheelSpin.Spin();
		}
	}

	/// <summary>
	/// Grants the reward selected by the last VideoReward call, then plays the bonus sound for
	/// every branch.
	/// </summary>
	public void RewardVideo() {

		// Capping at 110 leaves at least 11 more ticks before ShowAds can fire (it needs above
		// 120): a clock at 200 drops to 110, while ShowAdsImmediate's 15-second threshold is still
		// passed.
		if(adsTimer >= 110) // Force Limit, every ad or paid IAP reset timer
			adsTimer = 110; // Make sure not to skip
		
	// Same flag order and grants as NoVideoPurchase, without any coin charge.
	if (isRewardEnergy) {
		BarManager.addEnergy = 0.5f;
		CharacterManager.bar.BarEnergy();
		CharacterManager.bar.TooTiredToPLay();
	}


	   else if (isRewardDiamond) {
		ActiveAnimation.Play (diamondAnimation, "Video_Diamond", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);

		Loader.diamondsAdd = int.Parse(diamondReward.text);
		Loader.DiamondsImmediate();
	}

	    else if (isRewardPotion) {

		BarManager.addEnergy = 1f;
		CharacterManager.bar.BarEnergy();
		AnimationManager.animationManager.Potions();
		ActiveAnimation.Play (potionAnimation, "Room_Potions", AnimationOrTween.Direction.Reverse, AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DisableAfterReverse);
		Lamp.isPotionFree = false;

	}

	else if (isRewardMarket) {
		PlayerPrefs.SetInt(marketName, PlayerPrefs.GetInt(marketName) + 1);
		PlayerPrefs.SetInt("buyer", PlayerPrefs.GetInt("buyer") + 1);
	}
	else if (isRewardCustom) {

		if (customName == "Cloth") {
			Custom.custom.dressingCloth.ItemPurchased();
		}
		else if (customName == "Skin") {
			Custom.custom.dressingSkin.ItemPurchased();
		}
		else if (customName == "Eyes") {
			Custom.custom.dressingEyes.ItemPurchased();
		}
		else if (customName == "Glass") {
			Custom.custom.dressingGlasses.ItemPurchased();
		}
		else if (customName == "Hat") {
			Custom.custom.dressingHat.ItemPurchased();
		}
		else if (customName == "LivingSky") {
			Custom.custom.livingSky.ItemPurchased();
		}
		else if (customName == "LivingLeft") {
			Custom.custom.livingLeft.ItemPurchased();
		}
		else if (customName == "LivingRight") {
			Custom.custom.livingRight.ItemPurchased();
		}
		else if (customName == "LivingCarpet") {
			Custom.custom.livingCarpet.ItemPurchased();
		}
		else if (customName == "LivingGround") {
			Custom.custom.livingGround.ItemPurchased();
		}
		else if (customName == "RoomWall") {
			Custom.custom.roomWall.ItemPurchased();
		}
		else if (customName == "RoomBed") {
			Custom.custom.roomBed.ItemPurchased();
		}
		else if (customName == "RoomShelf") {
			Custom.custom.roomShelf.ItemPurchased();
		}
		else if (customName == "RoomLamp") {
			Custom.custom.roomLamp.ItemPurchased();
		}
		else if (customName == "RoomPillow") {
			Custom.custom.roomPillow.ItemPurchased();
		}
		else if (customName == "KitchenWall") {
			Custom.custom.kitchenWall.ItemPurchased();
		}
		else if (customName == "KitchenTable") {
			Custom.custom.kitchenTable.ItemPurchased();
		}
		else if (customName == "KitchenWindow") {
			Custom.custom.kitchenWindow.ItemPurchased();
		}
		else if (customName == "KitchenFridge") {
			Custom.custom.kitchenFridge.ItemPurchased();
		}
		else if (customName == "BathroomWall") {
			Custom.custom.bathroomWall.ItemPurchased();
		}
		else if (customName == "BathroomTowel") {
			Custom.custom.bathroomTowel.ItemPurchased();
		}
		else if (customName == "BathroomCarpet") {
			Custom.custom.bathroomCarpet.ItemPurchased();
		}
		else if (customName == "BathroomGround") {
			Custom.custom.bathroomGround.ItemPurchased();
		}
		else if (customName == "BathroomMirror") {
			Custom.custom.bathroomMirror.ItemPurchased();
		}
	}
	    else if (isRewardWheel) {
		    Wheel.wheelSpin.Spin();

	}

		// Plays even when no flag is set and nothing was granted.
		Sound.sound.Bonus();

	}

	/// <summary>
	/// Storing 1 is what makes Start stop showing the policy menu.
	/// </summary>
	public void AcceptPolicy() {
		PlayerPrefs.SetInt("Policy", 1);
		NGUITools.SetActive(policyMenu, false);
	}

	/// <summary>
	/// Called from Awake when the stored state is 2, as well as from UI.
	/// </summary>
	public void Connect() {
		Controller.Connect();
	}

	/// <summary>
	/// Forwards to Controller; "IsConnected" is not changed here.
	/// </summary>
	public void Disconnect() {
		Controller.Disconnect();
	}

	/// <summary>
	/// Each screen method sends one fixed event name; "Home" is also sent from Start.
	/// </summary>
	public void Home_ScreenAnalytic() {
		Analytics.CustomEvent("Home");
	}

	/// <summary>
	/// The house customisation screen reports as "Deco".
	/// </summary>
	public void CustomHouse_ScreenAnalytic() {
		Analytics.CustomEvent("Deco");
	}

	/// <summary>
	/// The pet customisation screen reports as "Dressing".
	/// </summary>
	public void CustomPet_ScreenAnalytic() {
		Analytics.CustomEvent("Dressing");
	}

	public void Challenge_ScreenAnalytic() {
		Analytics.CustomEvent("Challenge");
	}
		
	public void WashTeeth_ScreenAnalytic() {
		Analytics.CustomEvent("Teeth");
	}

	public void Wheel_ScreenAnalytic() {
		Analytics.CustomEvent("Wheel");
	}

	public void Market_ScreenAnalytic() {
		Analytics.CustomEvent("Market");
	}
		
	public void Photo_ScreenAnalytic() {
		Analytics.CustomEvent("Photo");
	}
		
	public void Album_ScreenAnalytic() {
		Analytics.CustomEvent("Album");
	}

	public void Visit_ScreenAnalytic() {
		Analytics.CustomEvent("Visit");
	}
		
	public static void Dressing_Analytic() {

	}

	public static void Notifs_Analytic() {

	}

}
