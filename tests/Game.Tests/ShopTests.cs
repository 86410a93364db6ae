/*
 * Tests the shop-side systems of the home scene: market counters, the sticker album, the wheel of
 * fortune, challenges, photo sharing, badges and travel. Each test boots a fresh game, often from
 * a file saved by Game.SavedRun after setting PlayerPrefs and moving the clock with Game.Away. It
 * then calls handlers directly or by message and reads back PlayerPrefs, the static balances and
 * UI labels. A fresh save starts at 200 coins and 5 diamonds, and the expected numbers below build
 * on that.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Sends the counter's Buy message for an item, the way a shop button reaches it; for example,
    /// "Coco" becomes BuyCoco.
    /// </summary>
    static void Buy(Component counter, string item) { Engine.Send(counter, "Buy" + item, null, false); }

    /// <summary>
    /// Plays one spin. Spin starts the wheel, the named prize's collider is passed to TriggerWheel
    /// as what the pointer touched, and 3.1 seconds pass before the prize is read.
    /// </summary>
    static void Spin(string prize)
    {
        Engine.Send(Engine.Find<Wheel>(), "Spin", null, false);
        Engine.Send(Engine.Find<TriggerWheel>(), "OnTriggerEnter", Engine.FindObject(prize).GetComponent<Collider>(), true);
        Engine.Run(3.1f);
    }

    [Fact]
    public void TheMarketSellsForCoinsAndPotionsForDiamonds()
    {
        Game.Boot();
        Market.marketOrder = 0;
        Engine.Find<Market>().Init();
        Buy(Engine.Find<MarketFruit>(), "Coco");
        Buy(Engine.Find<MarketPotion>(), "PotionEnergy");
        // A coconut costs 10 coins (200 to 190) and an energy potion costs 2 diamonds (5 to 3),
        // and buyer counts the two purchases.
        Assert.Equal(190, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(3, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal(1, PlayerPrefs.GetInt("Coco"));
        Assert.Equal(1, PlayerPrefs.GetInt("PotionEnergy"));
        Assert.Equal(2, PlayerPrefs.GetInt("buyer"));
        Game.NoErrors();
    }

    [Fact]
    public void CountersAboveTheLevelAreLockedAndTheWarningsFollowTheBalance()
    {
        Game.Boot();
        Market.marketOrder = 0;
        var market = Engine.Find<Market>();
        // Starting from counter 0, the first Next reaches an unlocked counter and the second
        // reaches one that needs level 3, while market[2] is shown with its lock.
        market.Next();
        Assert.False(market.lockMenu[0].activeSelf);
        market.Next();
        Assert.True(market.lockMenu[0].activeSelf);
        Assert.Equal("3", market.lockMenuLevelRequired.text);
        Assert.True(market.market[2].activeSelf);

        Market.marketOrder = 0;
        market.Init();
        // After the fruit basket is bought, the third slot's coin warning is still hidden. At 15
        // coins a coconut leaves 5, and both the second and third slots show their warnings.
        Buy(Engine.Find<MarketFruit>(), "CorbeilleDeFruit");
        Assert.False(Market.noCoin3.activeSelf);
        Loader.coins = 15;
        Buy(Engine.Find<MarketFruit>(), "Coco");
        Assert.True(Market.noCoin2.activeSelf);
        Assert.True(Market.noCoin3.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void EveryCounterWarnsOfEachSlotTheBalanceCannotPay()
    {
        Game.Boot();
        Loader.coins = 0;
        Loader.diamonds = 0;
        var market = Engine.Find<Market>();
        // With no coins and no diamonds, every warning must show. Counters below 7 are checked for
        // the two coin warnings and counter 7 for the three diamond warnings, read after each
        // Next.
        Market.marketOrder = 7;
        for (int i = 0; i < 8; i++)
        {
            market.Next();
            GameObject[] warnings = Market.marketOrder < 7 ? new[] { Market.noCoin2, Market.noCoin3 }
                : new[] { Market.noDiamonds1, Market.noDiamonds2, Market.noDiamonds3 };
            Assert.All(warnings, warning => Assert.True(warning.activeSelf));
        }
        Game.NoErrors();
    }

    [Fact]
    public void AStickerIsReceivedThenStuckAndCounted()
    {
        Game.Boot();
        var album = Engine.Find<Album>();
        // GiveSticker sets Album1_Sticker0 to 1 for received and the badge to 1. Sticking it sets
        // the key to 2, counts progress 1 of 79 and clears the new-sticker count.
        album.GiveSticker();
        Assert.Equal(1, PlayerPrefs.GetInt("Album1_Sticker0"));
        Assert.Equal("1", NotifsManager.notifs.albumLabel[0].text);
        album.Album1Sticker0();
        Assert.Equal(2, PlayerPrefs.GetInt("Album1_Sticker0"));
        Assert.Equal(1, PlayerPrefs.GetInt("Stickers_Progress"));
        Assert.Equal("1/79", album.stickersProgressLabel.text);
        Assert.Equal(0, Album.newStickerCount);
        Game.NoErrors();
    }

    [Fact]
    public void AFullAlbumPaysItsBonusOnceAndAStickerCanBeBought()
    {
        Game.Boot();
        var album = Engine.Find<Album>();
        // Sticking a sticker that was never received changes nothing, so progress stays 0.
        album.Album1Sticker0();
        Assert.Equal(0, PlayerPrefs.GetInt("Stickers_Progress"));
        // With 5 diamonds the no-diamond warning shows, and at 40 it hides. Buying a sticker then
        // costs 10, leaving 30.
        album.CheckMoney();
        Assert.True(album.albumNoDiamond.activeSelf);
        Loader.diamonds = 40;
        album.CheckMoney();
        Assert.False(album.albumNoDiamond.activeSelf);
        album.PurchaseSticker();
        Assert.Equal(30, PlayerPrefs.GetInt("Diamonds"));
        // With the bought sticker and three gifts, sticking all four of Album1 pays its 10-diamond
        // bonus (30 to 40) and sets Album1_Bonus. Sticking one of them again pays nothing more.
        for (int i = 0; i < 3; i++) album.GiveSticker();
        album.Album1Sticker0();
        album.Album1Sticker1();
        album.Album1Sticker2();
        album.Album1Sticker3();
        Assert.Equal(40, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal(1, PlayerPrefs.GetInt("Album1_Bonus"));
        album.Album1Sticker3();
        Assert.Equal(40, PlayerPrefs.GetInt("Diamonds"));
        album.Next();
        album.Previous();
        Assert.False(album.bonusMenu.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void TheWheelPaysTheTouchedPrizeAndStartsTheCountdown()
    {
        Game.Boot();
        // The diamond pack pays 5 (5 to 10), and the 86400-second wait is 24 hours. One second
        // later the label reads 23:59:58, which is 86398 seconds, and the wheel badge is off.
        Spin("Diamonds Pack");
        Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal(1, PlayerPrefs.GetInt("WheelCount"));
        Assert.Equal(86400, PlayerPrefs.GetInt("Wheel_Timer"));
        Engine.Run(1f);
        Assert.Equal("23:59:58", Engine.Find<Wheel>().wheelTimer.text);
        Assert.False(NotifsManager.notifs.wheel.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void EachPrizeIsPaidAndASpinWhileSpinningIsIgnored()
    {
        Game.Boot();
        Spin("Diamonds");
        Spin("Coins");
        Spin("Potion Energy");
        Spin("Sticker");
        // The Diamonds prize pays 1 (5 to 6), Coins pays 10 (200 to 210), Potion Energy gives 1
        // potion and Sticker gives the first album sticker.
        Assert.Equal(6, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal(210, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("PotionEnergy"));
        Assert.Equal(1, PlayerPrefs.GetInt("Album1_Sticker0"));
        Assert.True(Engine.Find<Wheel>().rewardAnimation[4].isPlaying);

        var wheel = Engine.Find<Wheel>();
        // The second Spin comes one second in, while the wheel still turns, so wheelOfFortune
        // counts 5 spins: four from the helper and this one.
        wheel.Spin();
        Engine.Run(1f);
        wheel.Spin();
        Engine.Run(3.1f);
        Assert.Equal(5, PlayerPrefs.GetInt("wheelOfFortune"));
        Game.NoErrors();
    }

    [Fact]
    public void AfterTwentyFourHoursTheWheelIsFreeAgain()
    {
        // One spin is used with a 24-hour wait, and 86400 seconds are spent away. Within the first
        // second WheelCount resets, the price shows again and the wheel badge lights.
        Game.Boot(Game.SavedRun(() =>
        {
            PlayerPrefs.SetInt("WheelCount", 1);
            PlayerPrefs.SetInt("Wheel_Timer", 86400);
            Game.Away(86400);
        }));
        Engine.Run(1f);
        Assert.Equal(0, PlayerPrefs.GetInt("WheelCount"));
        Assert.True(Engine.Find<Wheel>().priceMenu.activeSelf);
        Assert.False(Engine.Find<Wheel>().timerMenu.activeSelf);
        Assert.True(NotifsManager.notifs.wheel.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void TheWheelAndTravelCountdownsKeepTheTimeAwayThroughAGame()
    {
        // Four hours away take the wheel timer from 86399 to 71999 and the travel timer from 17999
        // to 3599. The ranges checked afterwards allow for the seconds spent in the memo game.
        Player player = Game.Home(() =>
        {
            PlayerPrefs.SetInt("WheelCount", 1);
            PlayerPrefs.SetInt("Wheel_Timer", 86399);
            PlayerPrefs.SetInt("Travel_Timer", 17999);
            Game.Away(4 * 3600);
        });
        player.Run("Loader.GameMemo");
        player.Run("wait 2");
        player.Run("LoaderGame.Quit");
        player.Run("wait 1");
        Assert.InRange(PlayerPrefs.GetInt("Wheel_Timer"), 71980, 72000);
        Assert.InRange(PlayerPrefs.GetInt("Travel_Timer"), 3580, 3600);
        Game.NoErrors();
    }

    [Fact]
    public void AChallengeDoneInTheGamePaysItsRewardAndStartsTheWait()
    {
        // A done challenge with a score of 10 pays 5 diamonds (5 to 10), counts one in challenger
        // and starts a 10800-second, three-hour wait. A second claim pays nothing, and one second
        // later the label reads 02:59:59.
        Game.Boot(Game.SavedRun(() =>
        {
            PlayerPrefs.SetInt("Challenge_Done", 1);
            PlayerPrefs.SetInt("Game_Math_Score", 10);
        }));
        var challenge = Engine.Find<ChallengeManager>();
        challenge.GetReward();
        Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal(1, PlayerPrefs.GetInt("challenger"));
        Assert.Equal(10800, PlayerPrefs.GetInt("Challenge_Timer"));
        Assert.True(challenge.wait.activeSelf);
        challenge.GetReward();
        Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));
        Engine.Run(1f);
        Assert.Equal("02:59:59", challenge.challengeTimer.text);
        Game.NoErrors();
    }

    [Fact]
    public void TheTargetFollowsTheBestScoreAndANewChallengeFollowsTheWait()
    {
        Game.Boot(Game.SavedRun(() =>
        {
            PlayerPrefs.SetInt("Game_Math_BestScore", 25);
            PlayerPrefs.SetInt("Game_Math_Challenge", 0);
        }));
        // The target shown is the best score of 25 with a reward of 10, and claiming before the
        // challenge is done pays nothing.
        var challenge = Engine.Find<ChallengeManager>();
        Assert.Equal("25", challenge.scoreToReachLabel.text);
        Assert.Equal("10", challenge.rewardLabel.text);
        challenge.GetReward();
        Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));

        // When the three-hour wait is spent away, a new challenge follows: the index is non-zero,
        // Challenge_Done is cleared and the timer is set to 36000 seconds.
        Game.Boot(Game.SavedRun(() =>
        {
            PlayerPrefs.SetInt("Challenge_Done", 1);
            PlayerPrefs.SetInt("Challenge_Timer", 10800);
            Game.Away(10800);
        }));
        Engine.Run(1f);
        Assert.Equal(0, PlayerPrefs.GetInt("Challenge_Done"));
        Assert.NotEqual(0, PlayerPrefs.GetInt("Challenge_Index"));
        Assert.Equal(36000, PlayerPrefs.GetInt("Challenge_Timer"));
        Game.NoErrors();
    }

    [Fact]
    public void APhotoIsTakenSharedAndItsSharePaysFiveDiamonds()
    {
        Game.Boot();
        var photo = Engine.Find<PhotoManager>();
        // After 0.1 seconds the capture is a texture 720 pixels wide, shown in the photo menu with
        // the border hidden. Sharing it reports 720x1280.
        photo.Screehshot();
        Engine.Run(0.1f);
        Assert.Equal(720, ((Texture2D)photo.photo.mainTexture).width);
        Assert.True(photo.menuPhoto.activeSelf);
        Assert.False(photo.border.activeSelf);
        photo.Share();
        Assert.Contains("share: 720x1280 as My Panda", Engine.Reports);
        // The first share reward pays 5 diamonds (5 to 10) and sets Facebook_Share to 1.
        photo.ShareReward();
        Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal(1, PlayerPrefs.GetInt("Facebook_Share"));
        Game.NoErrors();
    }

    [Fact]
    public void AShareAfterTheFirstPaysNothing()
    {
        Player player = Game.Boot();
        // Only the first of the two calls pays, so diamonds stay at 10.
        player.Run("PhotoManager.ShareReward");
        player.Run("PhotoManager.ShareReward");
        Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));
        Game.NoErrors();
    }

    [Fact]
    public void BadgesCountNewCountersStickersWheelTravelAndAchievements()
    {
        // At level 5 the market badge counts 2 new counters, the wheel, travel and achievement
        // badges are on, and the album badge stays off until a sticker is given. Opening the next
        // counter after counter 1 and recounting leaves 1.
        Game.Boot(Game.SavedRun(() => PlayerPrefs.SetInt("Level", 5)));
        var notifs = NotifsManager.notifs;
        Assert.Equal("2", notifs.marketLabel.text);
        Assert.True(notifs.wheel.activeSelf);
        Assert.True(notifs.travel.activeSelf);
        Assert.True(notifs.achievement.activeSelf);
        Assert.False(notifs.album[0].activeSelf);
        Engine.Find<Album>().GiveSticker();
        Assert.Equal("1", notifs.albumLabel[0].text);
        Market.marketOrder = 1;
        Engine.Find<Market>().Next();
        notifs.InitShopNotifs();
        Assert.Equal("1", notifs.marketLabel.text);
        Game.NoErrors();
    }

    [Fact]
    public void TheFirstTripIsFreeThenEachCostsOneDiamondMore()
    {
        Game.Boot();
        var travel = Engine.Find<TravelManager>();
        // The first trip is free and the second costs 1 diamond (5 to 4). TravelCount reaches 2,
        // and a five-hour wait starts that reads 04:59:5 a second later.
        travel.Init();
        Assert.True(travel.freeLabel.enabled);
        travel.Travel();
        travel.Init();
        Assert.Equal("1", travel.travelPrice.text);
        travel.Travel();
        Assert.Equal(4, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal(2, PlayerPrefs.GetInt("TravelCount"));
        Engine.Run(1f);
        Assert.StartsWith("04:59:5", travel.travelTimer.text);
        Game.NoErrors();
        // The Visitor message queues the visit scene, which loads only when LoadPending runs.
        Engine.Send(Engine.Find<Loader>(), "Visitor", null, false);
        Engine.LoadPending();
        Assert.Equal("Visit_Player", Engine.ActiveScene);
    }

    [Fact]
    public void WhenTheCountdownEndsTheTripIsFreeAgain()
    {
        Game.Boot(Game.SavedRun(() =>
        {
            // Two trips are made and a 3-second wait is saved. The price shown is 2; after 4
            // seconds the trip is free and the badge is on, and travelling then costs nothing and
            // sets TravelCount back to 1.
            PlayerPrefs.SetInt("TravelCount", 2);
            PlayerPrefs.SetInt("Travel_Timer", 3);
        }));
        var travel = Engine.Find<TravelManager>();
        travel.Init();
        Assert.Equal("2", travel.travelPrice.text);
        Engine.Run(4f);
        Assert.True(travel.freeLabel.enabled);
        Assert.True(NotifsManager.notifs.travel.activeSelf);
        travel.Travel();
        Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal(1, PlayerPrefs.GetInt("TravelCount"));
        Game.NoErrors();
    }

    [Fact]
    public void LikesGivenAreCountedEvenWithNoTimeAway()
    {
        Game.Boot();
        // A timeDiff of 0 means no time away, yet a timeCumul of one day still turns the 10 given
        // likes into received ones.
        TimeCompare.timeDiff = 0f;
        // The likes given are multiplied by a roll that can be 0, so the day is played a few times.
        for (int day = 0; day < 20 && PlayerPrefs.GetInt("Travel_Like_Get") == 0; day++)
        {
            PlayerPrefs.SetInt("Travel_Like_Give", 10);
            TimeCompare.timeCumul = 86400f;
            // Start is sent again for each day played. Afterwards Travel_Like_Give is cleared and
            // the like label shows Travel_Like_Get.
            Engine.Send(Engine.Find<TravelManager>(), "Start", null, false);
        }
        Assert.True(PlayerPrefs.GetInt("Travel_Like_Get") > 0);
        Assert.Equal(0, PlayerPrefs.GetInt("Travel_Like_Give"));
        Assert.Equal(PlayerPrefs.GetInt("Travel_Like_Get").ToString(), Engine.Find<TravelManager>().likeLabel.text);
        Game.NoErrors();
    }
}
