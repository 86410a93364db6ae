/*
 * Tests drive the game's store, ad, sign-in, rating, notification and options code through the
 * Engine, Game and Player helpers. They check the outcome in PlayerPrefs, in which menu objects
 * are active, and in the text lines collected in Engine.Reports. Game.Home, Game.Boot and
 * Game.SavedRun prepare a launch, and the lambdas passed to them set PlayerPrefs before it.
 * Answers from a service, such as a paid transaction, a finished ad or a successful login, are
 * given by calling the Controller handlers by hand. Every test ends with Game.NoErrors.
 */
using System;
using System.Linq;
using EasyMobile;
using UnityEngine;
using Xunit;

public class ServiceTests : IDisposable
{
    /// <summary>A potion bought for a video holds the free potion back for the session: free again, as a fresh launch would.</summary>
    public void Dispose() { Lamp.isPotionFree = true; }

    /// <summary>
    /// True when any collected report line starts with the given prefix, so a test can check that a
    /// URL was opened or a dialog was asked for without matching the whole line.
    /// </summary>
    static bool Reported(string start) { return Engine.Reports.Any(r => r.StartsWith(start)); }

    [Fact]
    public void ThePlayerRefusesTheServicesAnswersAndGoesOnPastAnArgumentItCannotMake()
    {
        // The player writes its refusals to this writer, and the assertions below read them back
        // from it.
        var output = new System.IO.StringWriter();
        var player = new Player(output);
        player.Boot(null);
        // The snapshot is taken before the four refused commands, so equality after them shows
        // that none of them wrote a PlayerPrefs key.
        var before = PlayerPrefs.Snapshot();
        player.Run("IDManager.RewardBigPack");
        player.Run("LoaderGame.RewardVideo");
        player.Run("Controller.OnTransactionComplete BigPack");
        // "1,2" has two parts, and the player reports that it cannot make a Vector2 from it rather
        // than stopping the script.
        player.Run("TriggerTools.OnDrag 1,2");
        Assert.Equal(before, PlayerPrefs.Snapshot());
        Assert.Contains("Controller.OnTransactionComplete is the store's, ad network's or platform's answer", output.ToString());
        Assert.Contains("cannot make a Vector2 of \"1,2\"", output.ToString());
        player.Run("Loader.GameCandy");
        player.Run("wait 0.1");
        // A three-part argument is accepted here, and the test reads back a velocity y of 3 from
        // the rigidbody.
        player.Run("PhysicNodeActivator.Blow 0,3,0");
        Assert.Equal(3f, Engine.Find<PhysicNodeActivator>().mRigidBody2D.velocity.y);
        Game.NoErrors();
    }

    [Fact]
    public void OptionsFlipMuteAndNotificationsAndOpenThePolicyAndTheRating()
    {
        // Tuto 0 and Policy 0 are saved before launch, and the first assertion after boot checks
        // that the policy menu is open.
        string file = Game.SavedRun(() => { PlayerPrefs.SetInt("Tuto", 0); PlayerPrefs.SetInt("Policy", 0); });
        Game.Boot(file);
        var options = Engine.Find<OptionManager>();
        Assert.True(IDManager.idManager.policyMenu.activeSelf);
        IDManager.idManager.AcceptPolicy();
        // Each call toggles from its default: sound becomes paused and notifications are turned
        // off.
        options.MuteSound();
        options.Notification();
        options.Policy();
        Engine.Find<RateManager>().Rate();
        Assert.Equal(1, PlayerPrefs.GetInt("Policy"));
        Assert.False(IDManager.idManager.policyMenu.activeSelf);
        Assert.True(AudioListener.pause);
        Assert.True(options.soundButton[0].value);
        Assert.False(options.notificationButton.value);
        Assert.True(Reported("open URL: https://") && Reported("rating dialog: "));
        // The file is saved and booted again to check that the mute and the Notifications value of
        // 0 survive a relaunch.
        PlayerPrefs.Save();
        Game.Boot(file);
        Assert.True(AudioListener.pause);
        Assert.Equal(0, PlayerPrefs.GetInt("Notifications"));
        Game.NoErrors();
    }

    [Fact]
    public void TheRatingPromptIsHeldBackForAChildButTheRateButtonStillAsks()
    {
        // IsCoppa 1 marks a child player: the automatic prompt reports nothing, while the Rate
        // button still reports a rating dialog.
        Game.Home(() => PlayerPrefs.SetInt("IsCoppa", 1));
        RateManager.RatePrompt();
        Assert.False(Reported("rating dialog: "));
        Engine.Find<RateManager>().Rate();
        Assert.True(Reported("rating dialog: "));
        Game.NoErrors();
    }

    [Fact]
    public void APurchaseIsAnsweredUnpaidAndOnlyAPaidAnswerGrantsThePack()
    {
        Game.Home();
        IAPProduct asked = null;
        // The failure event hands over the product that was asked for, and that product is later
        // passed to OnTransactionComplete as the paid answer.
        Action<IAPProduct, string> failed = (product, reason) => asked = product;
        InAppPurchasing.PurchaseFailed += failed;
        try { IDManager.idManager.PurchaseBigPack(); }
        finally { InAppPurchasing.PurchaseFailed -= failed; }
        Assert.True(Reported("purchase request: "));
        // Until that answer the balances stay at the starting 200 coins and 5 diamonds.
        Assert.Equal(200, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));
        Controller.OnTransactionComplete(asked);
        // The big pack adds 6000 coins (200 to 6200), 200 diamonds (5 to 205) and 5 energy
        // potions.
        Assert.Equal(6200, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(205, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal(5, PlayerPrefs.GetInt("PotionEnergy"));
        Game.NoErrors();
    }

    [Fact]
    public void CoinsForDiamondsMoveBothBalancesAndTheShortfallsFollow()
    {
        // With 12 diamonds the second offer can be paid and the third cannot, so only IAPNoCoins3
        // shows.
        Game.Home(() => PlayerPrefs.SetInt("Diamonds", 12));
        IDManager id = IDManager.idManager;
        id.InitIapCoins();
        Assert.True(id.coinsMenu.activeSelf);
        Assert.False(id.IAPNoCoins2.activeSelf);
        Assert.True(id.IAPNoCoins3.activeSelf);
        // 10 diamonds buy 1200 coins: diamonds go from 12 to 2 and coins from 200 to 1400. With 2
        // diamonds left, the shortfall warning for the first offer shows too.
        id.PurchaseCoins2();
        Assert.Equal(1400, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal("1400", Loader.coinDisplay[0].text);
        Assert.True(id.IAPNoCoins1.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void TheSpecialOfferOpensOnAnEvenBonusDayAndCountsDown()
    {
        // Bonus 2 is an even bonus day. After 21.5 seconds the offer is open with 1780 seconds
        // left, which is 20 counted down from 1800 and reads as 29:40.
        Game.Home(() => PlayerPrefs.SetInt("Bonus", 2));
        Engine.Run(21.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("Special_Offer"));
        Assert.True(IDManager.idManager.specialOfferVignette.activeSelf);
        Assert.Equal(1780, PlayerPrefs.GetInt("Special_Offer_Timer"));
        Assert.Equal("29:40", IDManager.idManager.offerTimer.text);
        Game.NoErrors();
    }

    [Fact]
    public void AnOfferThatRunsOutIsClosedForTheRestOfTheDay()
    {
        string file = Game.SavedRun(() =>
        {
            PlayerPrefs.SetInt("Tuto", 0);
            PlayerPrefs.SetInt("Bonus", 2);
            // The 3-second timer runs out within the 7 seconds run. Special_Offer 2 marks the
            // offer closed, the timer is set back to 1800, and a relaunch of the saved file keeps
            // the vignette hidden.
            PlayerPrefs.SetInt("Special_Offer_Timer", 3);
        });
        Game.Boot(file);
        Engine.Run(7f);
        Assert.Equal(2, PlayerPrefs.GetInt("Special_Offer"));
        Assert.Equal(1800, PlayerPrefs.GetInt("Special_Offer_Timer"));
        Assert.False(IDManager.idManager.specialOfferVignette.activeSelf);
        PlayerPrefs.Save();
        Game.Boot(file);
        Engine.Run(3f);
        Assert.False(IDManager.idManager.specialOfferVignette.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void WithNoAdEachVideoRewardIsSoldForCoinsInTheNoVideoMenu()
    {
        // With no ad to show, each reward request opens the no-video menu, and NoVideoPurchase
        // pays for the reward with coins. Six purchases at 50 coins each take the balance from
        // 1000 to 700.
        Game.Home(() => PlayerPrefs.SetInt("Coins", 1000));
        IDManager id = IDManager.idManager;
        id.VideoRewardDiamond();
        Assert.True(id.noVideoMenu.activeSelf);
        Assert.False(id.noVideoPurchaseMenu.activeSelf);
        id.NoVideoPurchase();
        // Energy starts at 0.2. The energy reward brings it to about 0.7, and the potion then
        // brings it to about 1.
        BarManager.energyNow = 0.2f;
        id.VideoRewardEnergy();
        id.NoVideoPurchase();
        Assert.InRange(BarManager.energyNow, 0.69f, 0.71f);
        id.VideoRewardPotion();
        id.NoVideoPurchase();
        Assert.InRange(BarManager.energyNow, 0.99f, 1f);
        // The expected 7 is the 5 starting diamonds plus 2 from the diamond reward.
        Assert.Equal(7, PlayerPrefs.GetInt("Diamonds"));
        Engine.Find<MarketFruit>().BuyFraise();
        id.VideoRewardMarket();
        id.NoVideoPurchase();
        var custom = Engine.Find<Custom>();
        // After this pet cloth is chosen and its purchase is tried, the custom reward opens the
        // purchase menu. The cloth it grants is read back below as Character_Custom_Cloth34.
        custom.Pet();
        custom.Cloth();
        custom.Previous();
        custom.Purchase();
        id.VideoRewardCustom();
        Assert.True(id.noVideoPurchaseMenu.activeSelf);
        id.NoVideoPurchase();
        id.VideoRewardWheel();
        id.NoVideoPurchase();
        Assert.Equal(1000 - 6 * 50, PlayerPrefs.GetInt("Coins"));
        // The same 3.1 seconds the wheel tests wait after a spin pass before the rewards are read.
        Engine.Run(3.1f);
        Assert.False(Lamp.isPotionFree);
        Assert.Equal(1, PlayerPrefs.GetInt("Fraise"));
        Assert.Equal(1, PlayerPrefs.GetInt("Character_Custom_Cloth34"));
        Assert.Equal(1, PlayerPrefs.GetInt("WheelCount"));
        Game.NoErrors();
    }

    [Fact]
    public void OnlyACompletedAdGrantsTheRewardAndTheBannerMovesTheTopMenu()
    {
        Game.Home();
        IDManager id = IDManager.idManager;
        id.VideoRewardDiamond();
        // Asking for the reward only loads a rewarded ad. Diamonds stay at 5 until
        // HandleShowResult reports the ad as shown, which adds 2 and leaves coins at 200.
        Assert.True(Reported("ad load: rewarded"));
        Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));
        Controller.HandleShowResult(RewardedAdNetwork.UnityAds, AdLocation.LocationFromName("rewardedVideo"));
        Assert.Equal(7, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal(200, PlayerPrefs.GetInt("Coins"));
        // Showing the banner moves the top menu's relative offset down by 0.07, and hiding it puts
        // the offset back at 0.
        id.ShowBanner();
        Assert.Equal(-0.07f, id.topMenu.relativeOffset.y);
        id.HideBanner();
        Assert.Equal(0f, id.topMenu.relativeOffset.y);
        Assert.True(Reported("ad show: banner") && Reported("ad hide: banner"));
        Game.NoErrors();
    }

    [Fact]
    public void SignInIsRefusedOnTheNextFrameAndATestSignInSwapsTheMenus()
    {
        Game.Home();
        // IsConnected reads 1 while the request is out, 0 after the refusal one frame later, and 2
        // after a successful login, when the disconnect menu replaces the connect menu.
        IDManager.idManager.Connect();
        Assert.Equal(1, PlayerPrefs.GetInt("IsConnected"));
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("IsConnected"));
        Assert.True(Reported("game services: sign-in refused"));
        Controller.LoginSucceeded();
        Assert.Equal(2, PlayerPrefs.GetInt("IsConnected"));
        Assert.False(Loader.loader.connectMenu.activeSelf);
        Assert.True(Loader.loader.disconnectMenu.activeSelf);
        IDManager.idManager.Disconnect();
        Assert.Equal(0, PlayerPrefs.GetInt("IsConnected"));
        Assert.True(Loader.loader.connectMenu.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void ASavedSignInAndTheAchievementsAskAgainAndAreRefused()
    {
        int refused = 0;
        // Counts each failed login, so the test can see that both the launch and the achievements
        // button ask to sign in.
        Action count = () => refused++;
        GameServices.UserLoginFailed += count;
        try
        {
            // A saved value of 2 makes the launch ask again, and that request is refused once.
            // Reussites then sets the value to 1, and the next frame's refusal brings it to 0 and
            // the count to 2.
            Game.Home(() => PlayerPrefs.SetInt("IsConnected", 2));
            Assert.Equal(1, refused);
            Engine.Find<ChallengeManager>().Reussites();
            Assert.Equal(1, PlayerPrefs.GetInt("IsConnected"));
            Engine.Frame();
        }
        finally { GameServices.UserLoginFailed -= count; }
        Assert.Equal(2, refused);
        Assert.Equal(0, PlayerPrefs.GetInt("IsConnected"));
        Game.NoErrors();
    }

    [Fact]
    public void PausingSchedulesEightRemindersAndResumingCancelsThem()
    {
        Game.Home();
        Engine.Pause(true);
        // Eight reminders are pending while the game is paused, and resuming clears them all.
        Assert.Equal(8, Notifications.Pending.Count);
        Engine.Pause(false);
        Assert.Empty(Notifications.Pending);
        Game.NoErrors();
    }

    [Fact]
    public void WithNotificationsTurnedOffNoReminderIsScheduled()
    {
        Game.Home();
        // Notification turns reminders off, so pausing schedules none. NotifsYes from the tutorial
        // turns them back on, and the next pause schedules eight again.
        Engine.Find<OptionManager>().Notification();
        Engine.Pause(true);
        Assert.Empty(Notifications.Pending);
        Engine.Pause(false);
        Engine.Find<TutoManager>().NotifsYes();
        Engine.Pause(true);
        Assert.Equal(8, Notifications.Pending.Count);
        Engine.Pause(false);
        Game.NoErrors();
    }

    [Fact]
    public void ScreensAddAndRemoveTheirBackgroundsAndTheLinksOpen()
    {
        Game.Home();
        Loader loader = Loader.loader;
        // The promo menu is shown at launch with IsPromo set to 1, and sending Promo puts one
        // child under promoParent.
        Assert.True(loader.menuPromo.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("IsPromo"));
        Engine.Send(loader, "Promo", null, false);
        Assert.Equal(1, loader.promoParent.transform.childCount);
        // The wheel graphics are instantiated under wheelParent as a clone and destroyed again,
        // leaving no child.
        loader.WheelGraphics();
        Assert.Equal("Graphics(Clone)", loader.wheelParent.transform.GetChild(0).name);
        loader.WheelGraphicsDestroy();
        Assert.Equal(0, loader.wheelParent.transform.childCount);
        loader.ColliderEnable();
        Assert.True(loader.avoidDoubleClick.activeSelf);
        // The double-click guard stays active for under 0.25 seconds, and the fade ends fully
        // transparent.
        Engine.Run(0.25f);
        Assert.False(loader.avoidDoubleClick.activeSelf);
        Assert.Equal(0f, Loader.fade.alpha);
        loader.OpenBu();
        loader.GameOz();
        Assert.Equal(2, Engine.Reports.Count(r => r.StartsWith("open URL: market://")));
        // The screenshot texture exists one frame after the capture, and PhotoRelease sets it back
        // to null.
        Engine.Find<PhotoManager>().Screehshot();
        Engine.Frame();
        Assert.NotNull(PhotoManager.tex);
        loader.PhotoRelease();
        Assert.True(PhotoManager.tex == null);
        Game.NoErrors();
    }
}
