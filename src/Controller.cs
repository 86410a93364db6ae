/*
 * Sets up this game's monetisation, localisation and re-engagement services from one persistent
 * MonoBehaviour, mostly through static members that other scripts call directly. Awake picks the
 * UI language and font from the device language. OnEnable subscribes static handlers to the Easy
 * Mobile purchase and ad events, and OnDisable removes them. A successful or failed store
 * initialisation can start Unity Ads, and completed purchases and rewarded videos are routed to
 * IDManager or to LoaderGame depending on the stored Character_IsPlaying flag. Pausing the app
 * schedules a week of local notifications, and resuming cancels them.
 */
using DG.Tweening;
using EasyMobile;
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using ProductType = UnityEngine.Purchasing.ProductType;
using Random = UnityEngine.Random;

public class Controller : MonoBehaviour
{
    /// <summary>
    /// Shared menu font whose replacement is swapped in Awake, so every label using it picks up a
    /// script-specific font.
    /// </summary>
    UIFont fonts;
    
    /// <summary>
    /// Overwritten by Init from the "Ads" PlayerPrefs key, and read by Init and InitUnityAds to
    /// decide whether banner and interstitial ads are set up.
    /// </summary>
    public static bool isAdsEnable = true;

    public static bool IsVideoAdLoading = false;
    public static bool IsInterstisialsAdLoading = false;
    /// <summary>
    /// Holds the name of Application.systemLanguage, for example "French" or "ChineseSimplified",
    /// which Awake compares against.
    /// </summary>
    private string localization;

    /// <summary>
    /// Display prices stay "OFF" until OnIAPInitialized replaces them with the localized price plus
    /// the ISO currency code, so any code that reads them before the store is ready sees "OFF".
    /// </summary>
    public static string IAPDiamonds1Price = "OFF";
    public static string IAPDiamonds2Price = "OFF";
    public static string IAPDiamonds3Price = "OFF";
    public static string IAPDiamonds4Price = "OFF";
    public static string IAPDiamonds5Price = "OFF";
    public static string IAPDiamonds6Price = "OFF";
    public static string IAPSpecialOfferPrice = "OFF";
    public static string IAPOneShotOfferPrice = "OFF";
    public static string IAPBigPackPrice = "OFF";
    public static string IAPPandaPackPrice = "OFF";
    public static string IAPDiamondsOneShotOfferPrice = "OFF";
    public static string IAPCoinsOneShotOfferPrice = "OFF";
    public static string IAPSpecialOfferDiscountPrice = "OFF";
    public static string IAPOneShotOfferDiscountPrice = "OFF";
    public static string IAPBigPackDiscountPrice = "OFF";
    public static string IAPPandaPackDiscountPrice = "OFF";
    public static string IAPDiamondsOneShotOfferDiscountPrice = "OFF";
    public static string IAPCoinsOneShotOfferDiscountPrice = "OFF";
    public static string IAPCoinsX2InGamesPrice = "OFF";

    /// <summary>
    /// Hours until the first notification, recomputed on each NotificationStart call and shared
    /// with the delay calculations that follow it.
    /// </summary>
    public static int addTime;
    /// <summary>
    /// Reused for every scheduled notification, so after NotificationStart it holds the last (J+8)
    /// delay.
    /// </summary>
    public static TimeSpan delay;

    /// <summary>
    /// Store product identifiers, matched against IAPProduct.Name in OnIAPInitialized and in the
    /// switch in OnTransactionComplete, so each must equal the name configured in the Easy Mobile
    /// product list.
    /// </summary>
    private const string IAPDiamonds1 = "com.garvevel.panda.diamonds1";
    private const string IAPDiamonds2 = "com.garvevel.panda.diamonds2";
    private const string IAPDiamonds3 = "com.garvevel.panda.diamonds3";
    private const string IAPDiamonds4 = "com.garvevel.panda.diamonds4";
    private const string IAPDiamonds5 = "com.garvevel.panda.diamonds5";
    private const string IAPDiamonds6 = "com.garvevel.panda.diamonds6";
    private const string IAPSpecialOffer = "com.garvevel.panda.specialoffer";
    private const string IAPOneShotOffer = "com.garvevel.panda.oneshotoffer";
    private const string IAPBigPack = "com.garvevel.panda.bigpack";
    private const string IAPPandaPack = "com.garvevel.panda.pandapack";
    private const string IAPDiamondsOneShotOffer = "com.garvevel.panda.diamondsoneshotoffer";
    private const string IAPCoinsOneShotOffer = "com.garvevel.panda.coinsoneshotoffer";
    private const string IAPCoinsX2InGames = "com.garvevel.panda.coinsx2ingames";

    /// <summary>
    /// Only BannerID and the Unity game IDs are read in this class, by Init and InitUnityAds.
    /// </summary>
    private const string BannerID = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
    private const string InterstitialID = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
    private const string InterstitialIDCOPPA = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID_COPPA";
    private const string RewardedID = "YOUR_ADMOB_REWARDED_AD_UNIT_ID";
    private const string RewardedIDCOPPA = "YOUR_ADMOB_REWARDED_AD_UNIT_ID_COPPA";
    private const string UnityID = "YOUR_UNITY_ADS_GAME_ID";
    private const string UnityIDCOPPA = "YOUR_UNITY_ADS_GAME_ID_COPPA";

    /// <summary>
    /// Runs once for the persistent instance and fixes the language for the session, because the
    /// language is chosen only here.
    /// </summary>
    private void Awake()
    {
        // Keeps the controller alive across scene loads, so its pause handler and event
        // subscriptions survive scene changes.
        DontDestroyOnLoad(gameObject);

        // The font asset must exist at this Resources path, because every branch below assigns
        // fonts.replacement without a null check.
        fonts = Resources.Load("Atlas/Menus/Fonts", typeof(UIFont)) as UIFont;
        localization = Application.systemLanguage.ToString();

        // Each recognised language sets the Localization key and a font. The Latin-script
        // languages share Font_Base, while Russian, Chinese, Japanese, Korean and Thai load their
        // own glyph fonts.
        if (localization == "French")
        {
            Localization.language = "FRENCH";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Base", typeof(UIFont)) as UIFont;
        }

        else if (localization == "English")
        {
            Localization.language = "ENGLISH";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Base", typeof(UIFont)) as UIFont;
        }

        else if (localization == "German")
        {
            Localization.language = "GERMAN";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Base", typeof(UIFont)) as UIFont;
        }

        else if (localization == "Portuguese")
        {
            Localization.language = "PORTUGUESE";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Base", typeof(UIFont)) as UIFont;
        }

        else if (localization == "Spanish")
        {
            Localization.language = "SPANISH";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Base", typeof(UIFont)) as UIFont;
        }

        else if (localization == "Italian")
        {
            Localization.language = "ITALIAN";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Base", typeof(UIFont)) as UIFont;
        }

        else if (localization == "Indonesian")
        {
            Localization.language = "INDONESIAN";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Base", typeof(UIFont)) as UIFont;
        }

        else if (localization == "Vietnamese")
        {
            Localization.language = "VIETNAMESE";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Base", typeof(UIFont)) as UIFont;
        }

        else if (localization == "Turkish")
        {
            Localization.language = "TURKISH";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Base", typeof(UIFont)) as UIFont;
        }

        else if (localization == "Russian")
        {
            Localization.language = "RUSSIAN";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Russian", typeof(UIFont)) as UIFont;
        }

        else if (localization == "ChineseSimplified")
        {
            // Only ChineseSimplified is matched, so other Chinese variants fall through to the
            // English default.
            Localization.language = "CHINESE";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Chinese", typeof(UIFont)) as UIFont;
        }

        else if (localization == "Japanese")
        {
            Localization.language = "JAPANESE";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Japanese", typeof(UIFont)) as UIFont;
        }

        else if (localization == "Korean")
        {
            Localization.language = "KOREAN";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Korean", typeof(UIFont)) as UIFont;
        }

        else if (localization == "Thai")
        {
            Localization.language = "THAI";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Thai", typeof(UIFont)) as UIFont;
        }

        else
        {
            // Any language not listed, for example Dutch, falls back to English with the base
            // font.
            Localization.language = "ENGLISH";
            fonts.replacement = Resources.Load("Atlas/Menus/Font_Base", typeof(UIFont)) as UIFont;
        }
    }

    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable pairs each handler once per enable, so the
    /// static handlers fire once per event while this object is active.
    /// </summary>
    void OnEnable()
    {
        InAppPurchasing.InitializeSucceeded += OnIAPInitialized;
        InAppPurchasing.InitializeFailed += OnIAPFailed;
        InAppPurchasing.PurchaseCompleted += OnTransactionComplete;
        Advertising.InterstitialAdCompleted += InterstitialAdCompleted;
        Advertising.RewardedAdCompleted += HandleShowResult;
        Advertising.RewardedAdSkipped += RewardedAdSkipped;
    }

    void OnDisable()
    {
        InAppPurchasing.InitializeSucceeded -= OnIAPInitialized;
        InAppPurchasing.InitializeFailed -= OnIAPFailed;
        InAppPurchasing.PurchaseCompleted -= OnTransactionComplete;
        Advertising.InterstitialAdCompleted -= InterstitialAdCompleted;
        Advertising.RewardedAdCompleted -= HandleShowResult;
        Advertising.RewardedAdSkipped -= RewardedAdSkipped;
    }

    /// <summary>
    /// Must run before ads are initialised, because it sets isAdsEnable and the AdMob
    /// child-directed tag that InitUnityAds and the Easy Mobile settings rely on.
    /// </summary>
    public static void Init()
    {
        // Ads are enabled only when the stored value is exactly 1, so a missing key (read as 0)
        // disables them.
        if (PlayerPrefs.GetInt("Ads") == 1)
        {
            isAdsEnable = true;
        }

        else
        {
            isAdsEnable = false;
        }

        // Notifications are initialised only once the tutorial is off, and any pending or
        // delivered ones are then cleared so that a fresh launch starts with none.
        if (!TutoManager.isTutoEnable) Notifs();

        NotificationStop();
            
        // Both branches set the same banner ID when ads are enabled. Only the
        // child-directed-treatment tag differs, Yes for COPPA users and No otherwise.
        if (AgeManager.isCoppa == true)
        {
            if (isAdsEnable == true) EM_Settings.Advertising.AdMobIds.BannerAdId = BannerID;
            EM_Settings.Advertising.AdMobTargeting.tagForChildDirectedTreatment = AdSettings.ChildDirectedTreatmentOption.Yes;
        }

        else if (AgeManager.isCoppa == false)
        {
            if (isAdsEnable == true) EM_Settings.Advertising.AdMobIds.BannerAdId = BannerID;
            EM_Settings.Advertising.AdMobTargeting.tagForChildDirectedTreatment = AdSettings.ChildDirectedTreatmentOption.No;
        }

        Debug.Log("Ids - tagForChildDirectedTreatment : " + EM_Settings.Advertising.AdMobTargeting.tagForChildDirectedTreatment);
        Debug.Log("Ids - gender : " + EM_Settings.Advertising.AdMobTargeting.gender);
        // Reads extras by fixed position, so the AdMob targeting extras must contain at least two
        // entries in this order.
        Debug.Log("Ids - is_designed_for_families : " + EM_Settings.Advertising.AdMobTargeting.extras[0].value);
        Debug.Log("Ids - max_ad_content_rating : " + EM_Settings.Advertising.AdMobTargeting.extras[1].value);
    }

    /// <summary>
    /// The isInitialized guard makes repeated calls from OnIAPInitialized and OnIAPFailed do
    /// nothing after the first successful initialisation, so ads are not loaded twice.
    /// </summary>
    public static void InitUnityAds()
    {
        if (UnityEngine.Advertisements.Advertisement.isSupported && !UnityEngine.Advertisements.Advertisement.isInitialized)
        {
            // COPPA users get a separate Unity Ads game ID.
            if (AgeManager.isCoppa == true)
                UnityEngine.Advertisements.Advertisement.Initialize(UnityIDCOPPA);
            else
                UnityEngine.Advertisements.Advertisement.Initialize(UnityID);
            // Interstitials for both locations are preloaded only when ads are enabled, while the
            // rewarded video is always preloaded because the player chooses to watch it.
            if (isAdsEnable == true)
            {
                LoadInterstitial();
                LoadInterstitialIAP();
            }

            LoadRewardVideo();
        }
    }

    /// <summary>
    /// A store failure still lets ads start, provided the IsCoppa key is nonzero, so ads do not
    /// depend on the store working.
    /// </summary>
    public static void OnIAPFailed()
    {
        if (PlayerPrefs.GetInt("IsCoppa") != 0)
        {
            InitUnityAds();
        }
    }

    /// <summary>
    /// Walks every configured product, builds its display price and, if the player is in the menu,
    /// writes it straight into IDManager's labels. It then starts Unity Ads under the same IsCoppa
    /// condition as OnIAPFailed.
    /// </summary>
    public static void OnIAPInitialized()
    {
        Debug.Log("IAP Initalized - waiting UnityAds");

        IAPProduct[] products = EM_Settings.InAppPurchasing.Products;
        foreach (var product in products)
        {
            // The product checks are independent ifs rather than else-ifs, so each product is
            // tested against every identifier. A name that matches none is simply skipped.
            if (product.Name == IAPDiamonds1)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamonds1Price = data.localizedPriceString + " " + data.isoCurrencyCode;

                // Labels are written only when Character_IsPlaying is 0, the same flag that sends
                // purchase rewards to IDManager. Otherwise only the static price string is kept.
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamonds1PriceLabel.text = IAPDiamonds1Price;
                }
            }

            if (product.Name == IAPDiamonds2)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamonds2Price = data.localizedPriceString + " " + data.isoCurrencyCode;

                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamonds2PriceLabel.text = IAPDiamonds2Price;
                }
            }

            if (product.Name == IAPDiamonds3)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamonds3Price = data.localizedPriceString + " " + data.isoCurrencyCode;

                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamonds3PriceLabel.text = IAPDiamonds3Price;
                }
            }

            if (product.Name == IAPDiamonds4)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamonds4Price = data.localizedPriceString + " " + data.isoCurrencyCode;

                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamonds4PriceLabel.text = IAPDiamonds4Price;
                }
            }

            if (product.Name == IAPDiamonds5)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamonds5Price = data.localizedPriceString + " " + data.isoCurrencyCode;

                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamonds5PriceLabel.text = IAPDiamonds5Price;
                }
            }

            if (product.Name == IAPDiamonds6)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamonds6Price = data.localizedPriceString + " " + data.isoCurrencyCode;

                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamonds6PriceLabel.text = IAPDiamonds6Price;
                }
            }

            if (product.Name == IAPSpecialOffer)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPSpecialOfferPrice = data.localizedPriceString + " " + data.isoCurrencyCode;
                // The struck-through "original" price is a multiple of the real localized price,
                // for example 1.99 EUR becomes "5.97 EUR". It uses the decimal's ToString rather
                // than the store's formatted string, so its format can differ from
                // localizedPriceString.
                IAPSpecialOfferDiscountPrice = (data.localizedPrice*3).ToString() + " " + data.isoCurrencyCode;

                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPSpecialOfferPriceLabel.text = IAPSpecialOfferPrice;
                    IDManager.idManager.IAPSpecialOfferPriceDiscountLabel.text = IAPSpecialOfferDiscountPrice;
                }
            }

            if (product.Name == IAPBigPack)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPBigPackPrice = data.localizedPriceString + " " + data.isoCurrencyCode;
                IAPBigPackDiscountPrice = (data.localizedPrice * 3).ToString() + " " + data.isoCurrencyCode;

                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPBigPackPriceLabel.text = IAPBigPackPrice;
                    IDManager.idManager.IAPBigPackPriceDiscountLabel.text = IAPBigPackDiscountPrice;
                }
            }

            if (product.Name == IAPPandaPack)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPPandaPackPrice = data.localizedPriceString + " " + data.isoCurrencyCode;
                IAPPandaPackDiscountPrice = (data.localizedPrice * 3).ToString() + " " + data.isoCurrencyCode;

                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPPandaPackPriceLabel.text = IAPPandaPackPrice;
                    IDManager.idManager.IAPPandaPackPriceDiscountLabel.text = IAPPandaPackDiscountPrice;
                }
            }

            if (product.Name == IAPOneShotOffer)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPOneShotOfferPrice = data.localizedPriceString + " " + data.isoCurrencyCode;
                IAPOneShotOfferDiscountPrice = (data.localizedPrice*3).ToString() + " " + data.isoCurrencyCode;

                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPOneShotOfferPriceLabel.text = IAPOneShotOfferPrice;
                    IDManager.idManager.IAPOneShotOfferPriceDiscountLabel.text = IAPOneShotOfferDiscountPrice;
                }
            }

            if (product.Name == IAPDiamondsOneShotOffer)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPDiamondsOneShotOfferPrice = data.localizedPriceString + " " + data.isoCurrencyCode;
                // The one-shot diamond and coin offers multiply by 4 instead of 3, for example
                // 0.99 USD shows "3.96 USD".
                IAPDiamondsOneShotOfferDiscountPrice = (data.localizedPrice*4).ToString() + " " + data.isoCurrencyCode;
                
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPDiamondsOneShotOfferPriceLabel.text = IAPDiamondsOneShotOfferPrice;
                    IDManager.idManager.IAPDiamondsOneShotOfferPriceDiscountLabel.text = IAPDiamondsOneShotOfferDiscountPrice;
                }
            }

            if (product.Name == IAPCoinsOneShotOffer)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPCoinsOneShotOfferPrice = data.localizedPriceString + " " + data.isoCurrencyCode;
                IAPCoinsOneShotOfferDiscountPrice = (data.localizedPrice*4).ToString() + " " + data.isoCurrencyCode;

                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPCoinsOneShotOfferPriceLabel.text = IAPCoinsOneShotOfferPrice;
                    IDManager.idManager.IAPCoinsOneShotOfferPriceDiscountLabel.text = IAPCoinsOneShotOfferDiscountPrice;
                }
            }
            
            if (product.Name == IAPCoinsX2InGames)
            {
                ProductMetadata data = InAppPurchasing.GetProductLocalizedData(product.Name);
                IAPCoinsX2InGamesPrice = data.localizedPriceString + " " + data.isoCurrencyCode;

                if (PlayerPrefs.GetInt("Character_IsPlaying") == 0)
                {
                    IDManager.idManager.IAPCoinsX2InGamesPriceLabel.text = IAPCoinsX2InGamesPrice;
                }
            }
        }

        if (PlayerPrefs.GetInt("IsCoppa") != 0)
        {
            InitUnityAds();
        }
    }

    /// <summary>
    /// Delivers the reward for a finished purchase by product name, then plays a sound. An
    /// unrecognised name grants nothing but still plays the sound.
    /// </summary>
    public static void OnTransactionComplete(IAPProduct product)
    {
        switch (product.Name)
        {
            case IAPDiamonds1: IDManager.idManager.RewardDiamonds1(); break;
            case IAPDiamonds2: IDManager.idManager.RewardDiamonds2(); break;
            case IAPDiamonds3: IDManager.idManager.RewardDiamonds3(); break;
            case IAPDiamonds4: IDManager.idManager.RewardDiamonds4(); break;
            case IAPDiamonds5: IDManager.idManager.RewardDiamonds5(); break;
            case IAPDiamonds6: IDManager.idManager.RewardDiamonds6(); break;
            // This is the only product whose reward depends on context: during play it goes to
            // LoaderGame, and in the menu it goes to IDManager.
            case IAPCoinsX2InGames:
                if (PlayerPrefs.GetInt("Character_IsPlaying") == 1) { LoaderGame.loaderGame.RewardCoinsX2InGames(); }
                else { IDManager.idManager.RewardCoinsX2InGames(); }
                break;
            case IAPSpecialOffer: IDManager.idManager.RewardSpecialOffer(); break;
            case IAPBigPack: IDManager.idManager.RewardBigPack(); break;
            case IAPPandaPack: IDManager.idManager.RewardPandaPack(); break;
            case IAPOneShotOffer: IDManager.idManager.RewardOneShotOffer(); break;
            case IAPDiamondsOneShotOffer: IDManager.idManager.RewardDiamondsOneShotOffer(); break;
            case IAPCoinsOneShotOffer: IDManager.idManager.RewardCoinsOneShotOffer(); break;
        }

        // Purchases made during play use the in-game sound's GameOver clip, and menu purchases use
        // the IAP purchase sound.
        if (PlayerPrefs.GetInt("Character_IsPlaying") == 1)
        {
            SoundGame.sound.GameOver();
        }

        else
        {
            Sound.sound.IAPPurchase();
        }
    }

    /// <summary>
    /// Each Purchase method only starts the store flow. The reward arrives later through
    /// OnTransactionComplete.
    /// </summary>
    public static void PurchaseDiamonds1()
    {
        InAppPurchasing.Purchase(IAPDiamonds1);
    }

    public static void PurchaseDiamonds2()
    {
        InAppPurchasing.Purchase(IAPDiamonds2);
    }

    public static void PurchaseDiamonds3()
    {
        InAppPurchasing.Purchase(IAPDiamonds3);
    }

    public static void PurchaseDiamonds4()
    {
        InAppPurchasing.Purchase(IAPDiamonds4);
    }

    public static void PurchaseDiamonds5()
    {
        InAppPurchasing.Purchase(IAPDiamonds5);
    }

    public static void PurchaseDiamonds6()
    {
        InAppPurchasing.Purchase(IAPDiamonds6);
    }

    public static void PurchaseCoinsX2InGames()
    {
        InAppPurchasing.Purchase(IAPCoinsX2InGames);
    }

    public static void PurchaseSpecialOffer()
    {
        InAppPurchasing.Purchase(IAPSpecialOffer);
    }

    public static void PurchaseBigPack()
    {
        InAppPurchasing.Purchase(IAPBigPack);
    }

    public static void PurchasePandaPack()
    {
        InAppPurchasing.Purchase(IAPPandaPack);
    }

    public static void PurchaseOneShotOffer()
    {
        InAppPurchasing.Purchase(IAPOneShotOffer);
    }

    public static void PurchaseDiamondsOneShotOffer()
    {
        InAppPurchasing.Purchase(IAPDiamondsOneShotOffer);
    }

    public static void PurchaseCoinsOneShotOffer()
    {
        InAppPurchasing.Purchase(IAPCoinsOneShotOffer);
    }

    public static void Notifs()
    {
        EasyMobile.Notifications.Init();
    }

    /// <summary>
    /// IsConnected takes 0 (not connected), 1 (initialisation started) and 2 (logged in), so a
    /// value of 1 blocks another attempt until LoginFailed or Disconnect resets it.
    /// </summary>
    public static void Connect()
    {
        if (PlayerPrefs.GetInt("IsConnected") != 1)
        {
            if (!GameServices.IsInitialized())
            {
                // Init is called before the login handlers are attached.
                GameServices.Init();

                // Both handlers remove themselves after firing, so every Connect call that reaches
                // this point attaches them again.
                GameServices.UserLoginFailed += LoginFailed;
                GameServices.UserLoginSucceeded += LoginSucceeded;

                PlayerPrefs.SetInt("IsConnected", 1);
            }
        }
    }

    public static void Disconnect()
    {
        // The menu buttons are swapped back only outside gameplay, but the stored state is reset
        // to 0 in either case so that Connect can run again.
        GameServices.SignOut();

        if (PlayerPrefs.GetInt("Character_IsPlaying") != 1)
        {
            NGUITools.SetActive(Loader.loader.connectMenu, true);
            NGUITools.SetActive(Loader.loader.disconnectMenu, false);
        }

        PlayerPrefs.SetInt("IsConnected", 0);
    }

    /// <summary>
    /// Resets the flag to 0 so the next Connect call retries.
    /// </summary>
    public static void LoginFailed()
    {
        PlayerPrefs.SetInt("IsConnected", 0);
        GameServices.UserLoginFailed -= LoginFailed;
    }

    public static void LoginSucceeded()
    {
        // Stores 2, which Connect treats as "not 1" and so does not block on it.
        PlayerPrefs.SetInt("IsConnected", 2);

        if (PlayerPrefs.GetInt("Character_IsPlaying") != 1)
        {
            NGUITools.SetActive(Loader.loader.connectMenu, false);
            NGUITools.SetActive(Loader.loader.disconnectMenu, true);
        }

        GameServices.UserLoginSucceeded -= LoginSucceeded;
    }

    /// <summary>
    /// Reloads both interstitial locations whichever one was shown, so the next Show call has an ad
    /// ready.
    /// </summary>
    public static void InterstitialAdCompleted(InterstitialAdNetwork network, AdLocation location)
    {
        LoadInterstitial();
        LoadInterstitialIAP();
    }

    /// <summary>
    /// A skipped rewarded video gives no reward but still preloads the next one.
    /// </summary>
    public static void RewardedAdSkipped(RewardedAdNetwork network, AdLocation location)
    {
        LoadRewardVideo();
    }

    /// <summary>
    /// The ready check avoids requesting a new rewarded ad while one for the "rewardedVideo"
    /// location is already loaded.
    /// </summary>
    public static void LoadRewardVideo()
    {
        if (!Advertising.IsRewardedAdReady(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo")))
        {
            Advertising.LoadRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
        }
    }

    /// <summary>
    /// The Show methods call Easy Mobile directly without a readiness check, and each passes its
    /// own named location to Unity Ads.
    /// </summary>
    public static void ShowTutoIAP()
    {
        Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("tutorial"));
    }

    public static void ShowNoMoneyIAP()
    {
        Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("noMoney"));
    }

    public static void ShowStartIAP()
    {
        Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("start"));
    }

    public static void ShowLevelUpIAP()
    {
        Advertising.ShowInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("levelUp"));
    }

    /// <summary>
    /// The "video" and "mixed" locations are loaded independently, each only when not already
    /// ready.
    /// </summary>
    public static void LoadInterstitial()
    {
        if (!Advertising.IsInterstitialAdReady(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("video")))
        {
            Advertising.LoadInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("video"));
        }
    }

    public static void LoadInterstitialIAP()
    {
        if (!Advertising.IsInterstitialAdReady(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("mixed")))
        {
            Advertising.LoadInterstitialAd(InterstitialAdNetwork.UnityAds, AdLocation.LocationFromName("mixed"));
        }
    }

    /// <summary>
    /// Runs on a completed rewarded video. It grants the reward where the player currently is, then
    /// preloads the next video so one is ready for the following request.
    /// </summary>
    public static void HandleShowResult(RewardedAdNetwork network, AdLocation location)
    {
        if (PlayerPrefs.GetInt("Character_IsPlaying") == 1)
        {
            LoaderGame.loaderGame.RewardVideo();
        }

        else
        {
            IDManager.idManager.RewardVideo();
        }

        LoadRewardVideo();
    }

    /// <summary>
    /// Only acts after Notifications.Init has run, and clears both the scheduled and the already
    /// shown notifications.
    /// </summary>
    public static void NotificationStop()
    {
        if (EasyMobile.Notifications.IsInitialized())
        {
            EasyMobile.Notifications.CancelAllPendingLocalNotifications();
            EasyMobile.Notifications.ClearAllDeliveredNotifications();
        }
    }

    /// <summary>
    /// Schedules eight notifications, one per day from J+1 to J+8, but only if the player enabled
    /// them (key "Notifications" equals 1) and the notification service is initialised.
    /// </summary>
    public static void NotificationStart()
    {
        if (PlayerPrefs.GetInt("Notifications") == 1 && EasyMobile.Notifications.IsInitialized())
        {
            // Only the whole hour is used and minutes are ignored, so every delay is a whole
            // number of hours. At 10:45, addTime is (15 - 10) + 3 = 8, giving 18:45.
            int hour = System.DateTime.Now.Hour;
            addTime = 0;

            // DateTime.Hour ranges from 0 to 23, so every hour falls into exactly one of these
            // three branches.
            if (hour <= 15 && hour >= 0)
            {
                addTime = (15 - hour) + 3; //first notification the same day at 18h
            }

            else if (hour > 15 && hour <= 18)
            {
                addTime = (18 - hour) + 15; //first notification the next day at 15h
            }

            else if (hour > 18 && hour <= 24)
            {
                // For example, at 20h addTime is (24 - 20) + 9 = 13, landing at 9h the next day.
                addTime = (24 - hour) + 9; //first notification the next day at 9h
            }

            // Rebuilds and reshuffles the message array, so the J+1 and J+3 to J+8 texts differ
            // between pauses.
            NotifsTranslation();

            builder1 = new EasyMobile.NotificationContent(); //J+1
            builder1.title = "My Panda";
            builder1.body = translation[1];
            // The delay is in seconds, so 8 hours becomes 28800 seconds. Each later day adds
            // another multiple of 86400 seconds (one day).
            delay = new TimeSpan(0, 0, addTime*3600);
            EasyMobile.Notifications.ScheduleLocalNotification(delay, builder1);

            //J+2 : bonus or reminder
            if (TutoManager.isTutoEnable == false && BonusManager.bonusDay < 9)
            {
                // Chosen when the tutorial is finished and bonusDay is below 9. Otherwise J+2 uses
                // a shuffled reminder message.
                builder8 = new EasyMobile.NotificationContent(); //J+2 : bonus
                builder8.title = "My Panda";
                builder8.body = translation8;
                delay = new TimeSpan(0, 0, addTime*3600+86400);
                EasyMobile.Notifications.ScheduleLocalNotification(delay, builder8);
            }

            else
            {
                builder2 = new EasyMobile.NotificationContent(); //J+2
                builder2.title = "My Panda";
                builder2.body = translation[2];
                delay = new TimeSpan(0, 0, addTime*3600+86400);
                EasyMobile.Notifications.ScheduleLocalNotification(delay, builder2);
            }

            builder3 = new EasyMobile.NotificationContent(); //J+3
            builder3.title = "My Panda";
            builder3.body = translation[3];
            delay = new TimeSpan(0, 0, addTime*3600+172800);
            EasyMobile.Notifications.ScheduleLocalNotification(delay, builder3);

            // J+4 always uses the fixed diamonds message instead of a shuffled one, adding 3 ×
            // 86400 = 259200 seconds.
            builder9 = new EasyMobile.NotificationContent(); //J+4
            builder9.title = "My Panda";
            builder9.body = translation9;
            delay = new TimeSpan(0, 0, addTime*3600+259200);
            EasyMobile.Notifications.ScheduleLocalNotification(delay, builder9);

            builder4 = new EasyMobile.NotificationContent(); //J+5
            builder4.title = "My Panda";
            builder4.body = translation[4];
            delay = new TimeSpan(0, 0, addTime*3600+345600);
            EasyMobile.Notifications.ScheduleLocalNotification(delay, builder4);

            builder5 = new EasyMobile.NotificationContent(); //J+6
            builder5.title = "My Panda";
            builder5.body = translation[5];
            delay = new TimeSpan(0, 0, addTime*3600+432000);
            EasyMobile.Notifications.ScheduleLocalNotification(delay, builder5);

            builder6 = new EasyMobile.NotificationContent(); //J+7
            builder6.title = "My Panda";
            builder6.body = translation[6];
            delay = new TimeSpan(0, 0, addTime*3600+518400);
            EasyMobile.Notifications.ScheduleLocalNotification(delay, builder6);

            builder7 = new EasyMobile.NotificationContent(); //J+8
            builder7.title = "My Panda";
            builder7.body = translation[7];
            // The last notification comes seven days (604800 seconds) after the first.
            delay = new TimeSpan(0, 0, addTime*3600+604800);
            EasyMobile.Notifications.ScheduleLocalNotification(delay, builder7);
        }
    }

    /// <summary>
    /// Notifications exist only while the app is in the background: they are scheduled on pause and
    /// all cleared on resume, so they never fire while the game is open.
    /// </summary>
    private void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            NotificationStart();
        }

        if (!paused)
        {
            NotificationStop();
        }
    }

    /// <summary>
    /// Hold the content last scheduled by NotificationStart, replaced on every call.
    /// </summary>
    public static EasyMobile.NotificationContent builder1;
    public static EasyMobile.NotificationContent builder2;
    public static EasyMobile.NotificationContent builder3;
    public static EasyMobile.NotificationContent builder4;
    public static EasyMobile.NotificationContent builder5;
    public static EasyMobile.NotificationContent builder6;
    public static EasyMobile.NotificationContent builder7;
    public static EasyMobile.NotificationContent builder8;
    public static EasyMobile.NotificationContent builder9;

    /// <summary>
    /// Holds the eight shuffled reminder texts. NotificationStart reads slots 1 to 7, while the
    /// bonus and diamond texts stay in translation8 and translation9.
    /// </summary>
    public static string[] translation = new string[8];
    public static string translation0;
    public static string translation1;
    public static string translation2;
    public static string translation3;
    public static string translation4;
    public static string translation5;
    public static string translation6;
    public static string translation7;
    public static string translation8;
    public static string translation9;

    /// <summary>
    /// Fetches every localized text for the current Localization.language, copies the first eight
    /// into the array and then shuffles the array in place.
    /// </summary>
    public static void NotifsTranslation()
    {
        translation0 = Localization.Get("I feel funny !", true);
        translation1 = Localization.Get("I miss you !", true);
        translation2 = Localization.Get("Don’t you miss me ?!", true);
        translation3 = Localization.Get("You don’t love me anymore ?", true);
        translation4 = Localization.Get("I could go for something to eat.", true);
        translation5 = Localization.Get("Don’t you want to play with me ?", true);
        translation6 = Localization.Get("Hey, have you forgotten me ?", true);
        translation7 = Localization.Get("Do you think about me ?", true);
        translation8 = Localization.Get("Get your gift !", true);
        translation9 = Localization.Get("Click to win diamonds !", true);

        string tempStr;

        // Copies translation0 to translation7 into slots 0 to 7. The switch maps each index to its
        // own variable, so the loop direction has no effect.
        for (int i = translation.Length - 1; i >= 0; i--)
        {
            switch (i)
            {
                case 0: translation[0] = translation0; break;
                case 1: translation[1] = translation1; break;
                case 2: translation[2] = translation2; break;
                case 3: translation[3] = translation3; break;
                case 4: translation[4] = translation4; break;
                case 5: translation[5] = translation5; break;
                case 6: translation[6] = translation6; break;
                case 7: translation[7] = translation7; break;
            }
        }

        // Walks from the last slot down and swaps each slot with a randomly chosen earlier slot.
        for (int i = translation.Length - 1; i >= 0; i--)
        {
            // Unity's integer Random.Range excludes the maximum, so r lies between 0 and i - 1. At
            // i = 0, Range(0, 0) returns 0 and the swap leaves the slot unchanged.
            int r = Random.Range(0, i);
            tempStr = translation[r];
            translation[r] = translation[i];
            translation[i] = tempStr;
        }
    }
}
