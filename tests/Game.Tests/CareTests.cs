/*
 * Drives the pet-care loop from end to end. Each test starts the game through Game.Boot, Game.Home
 * or a file from Game.SavedRun, then acts on it with Player commands, direct Engine.Send calls and
 * simulated time, and finally checks saved PlayerPrefs values, static fields of the game's
 * managers, or Engine reports. Setup lambdas seed the save before the scene starts, and Game.Away
 * is called inside them alongside the seeded values. Static manager fields such as
 * BarManager.foodNow carry over from one test to the next, so a test sets any such field it reads,
 * and Dispose clears BarManager.isSleeping. Most tests end with Game.NoErrors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CareTests : System.IDisposable
{
    /// <summary>A test that ends with the pet asleep leaves BarManager's static sleeping flag set; a fresh launch has it unset.</summary>
    public void Dispose() { BarManager.isSleeping = false; }

    /// <summary>Rubs the sponge over every bubble of the pet, as a sweep does.</summary>
    static void Soap()
    {
        // DirtManager.bubble is walked as the pet's bubbles, and each one gets OnTriggerEnter with
        // the sponge's collider. The final true matches GameObject.SendMessage, which passes true
        // whenever it carries a value.
        foreach (TriggerBubbleBath bubble in DirtManager.bubble)
            Engine.Send(bubble, "OnTriggerEnter", Engine.FindObject("Collider - Sponge").GetComponent<Collider>(), true);
    }

    static void Shower(Player player)
    {
        // The stay event sits between the press and the release, so the bubbles touch the shower's
        // collider while the shower is held.
        player.Run("TriggerShower.OnPress true");
        player.Run("TriggerBubbleBath.OnTriggerStay Collider - Shower");
        player.Run("TriggerShower.OnPress false");
    }

    [Fact]
    public void TheTutorialFeedsWashesAndPutsThePetToBedThenLevelsUp()
    {
        Player player = Game.Boot();
        player.Run("IntroManager.Open");
        player.Run("wait 5");
        player.Run("Food.Init");
        player.Run("TriggerEat.OnDrop Banane(Clone)");
        player.Run("TutoManager.HideArrowBathroom");
        Soap();
        Shower(player);
        player.Run("BarManager.Sleep");
        player.Run("wait 3");
        player.Run("TutoManager.NotifsNo");
        Assert.Equal(0, PlayerPrefs.GetInt("Tuto"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Equal(0, PlayerPrefs.GetInt("Notifications"));
        Assert.Equal(1, PlayerPrefs.GetInt("Bonus"));
        // The expected coin total is written out as its four parts, 425 in all.
        Assert.Equal(200 + 5 + 120 + 100, PlayerPrefs.GetInt("Coins"));
        Game.NoErrors();
    }

    [Fact]
    public void FeedingTakesTheFoodAndFillsTheBarUnlessThePetIsFull()
    {
        Player player = Game.Home(() => PlayerPrefs.SetInt("Melon", 2));
        BarManager.foodNow = 0.5f;
        player.Run("Food.Init");
        player.Run("Food.Next");
        // The counter reads "2", the two melons seeded by the setup lambda.
        Assert.Equal("2", Engine.Find<Food>().foodCount.text);
        player.Run("TriggerEat.OnDrop Melon(Clone)");
        Assert.Equal(1, PlayerPrefs.GetInt("Melon"));
        Assert.Equal(1, PlayerPrefs.GetInt("feeder"));
        // Starting from 0.5, one melon leaves the food bar between 0.74 and 0.76, a rise of about
        // a quarter.
        Assert.InRange(BarManager.foodNow, 0.74f, 0.76f);
        BarManager.foodNow = 1.45f;
        // At 1.45 the pet counts as full: this drop leaves the melon stock at 1 and sends the
        // FOOD_FULL trigger to the animator.
        player.Run("TriggerEat.OnDrop Melon(Clone)");
        Assert.Equal(1, PlayerPrefs.GetInt("Melon"));
        Assert.Contains("FOOD_FULL", Engine.Find<AnimationManager>().clip.triggers);
        Game.NoErrors();
    }

    [Fact]
    public void NextPastTheLastFoodOrPreviousBeforeTheFirstKeepsTheFoodShownForTheMeal()
    {
        Player player = Game.Home(() => PlayerPrefs.SetInt("BrochetteDeFruit", 2));
        player.Run("Food.Init");
        // Twenty presses go past the end of the food list, yet the meal below must still count.
        for (int i = 0; i < 20; i++) player.Run("Food.Next");
        int progress = LevelManager.levelProgress;
        BarManager.foodNow = 0.5f;
        player.Run("TriggerEat.OnDrop BrochetteDeFruit(Clone)");
        // Each brochette adds 15 to levelProgress, so the total is +15 here and +30 after the
        // second meal.
        Assert.Equal(progress + 15, LevelManager.levelProgress);
        player.Run("Food.Previous");
        player.Run("TriggerEat.OnDrop BrochetteDeFruit(Clone)");
        Assert.Equal(progress + 30, LevelManager.levelProgress);
        Game.NoErrors();
    }

    [Fact]
    public void AMealAfterTimeAwayBringsTheStainsAndLeavesTheBrushTimer()
    {
        // Teeth's static stain flag starts unset, as on a fresh launch, whatever an earlier test left.
        Player player = Game.Home(() => { PlayerPrefs.SetInt("Banane", 1); Game.Away(6 * 3600); Teeth.isWashDirt = false; });
        player.Run("Food.Init");
        player.Run("TriggerEat.OnDrop Banane(Clone)");
        Assert.Equal(0, PlayerPrefs.GetInt("Banane"));
        Assert.True(Teeth.isWashDirt);
        // The brush timer lands between 21600 and 21700, close to the 6 × 3600 = 21600 seconds
        // given to Game.Away.
        Assert.InRange(PlayerPrefs.GetFloat("TeethBrushDirt_Time"), 21600f, 21700f);
        Game.NoErrors();
    }

    [Fact]
    public void PotionsActOnTheirBars()
    {
        Player player = Game.Home(() => { PlayerPrefs.SetInt("PotionEnergy", 1); PlayerPrefs.SetInt("PotionFood", 1); });
        BarManager.energyNow = 0.2f;
        BarManager.foodNow = 0.9f;
        player.Run("Food.Init");
        player.Run("TriggerEat.OnDrop PotionEnergy(Clone)");
        player.Run("TriggerEat.OnDrop PotionFood(Clone)");
        // The energy potion raises energy from 0.2 to at least 0.99, and the food potion drops
        // food from 0.9 to exactly 0.
        Assert.InRange(BarManager.energyNow, 0.99f, 1f);
        Assert.Equal(0f, BarManager.foodNow);
        Assert.Equal(0, PlayerPrefs.GetInt("PotionEnergy") + PlayerPrefs.GetInt("PotionFood"));
        Game.NoErrors();
    }

    [Fact]
    public void WashingADirtyPetPaysOnceAndCleansIt()
    {
        Player player = Game.Home(() => PlayerPrefs.SetFloat("Dirt_Time", 80000f));
        Assert.True(DirtManager.isDirt);
        int progress = LevelManager.levelProgress;
        Soap();
        Shower(player);
        // The wash brings coins to 205 and clears Dirt_Time. The second Soap and Shower below
        // leave coins at 205, so washing the now clean pet pays nothing more.
        Assert.Equal(205, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("washPanda"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("Dirt_Time"));
        // The expected texture name follows Teeth.isBrushDirt: TeethDirt while the brush chore is
        // still due, Null otherwise.
        Assert.Equal(Teeth.isBrushDirt ? "TeethDirt" : "Null", CharacterManager.characterManager.skin.materials[2].mainTexture.name);
        Assert.Equal(progress + 20, LevelManager.levelProgress);
        Soap();
        Shower(player);
        Assert.Equal(205, PlayerPrefs.GetInt("Coins"));
        Game.NoErrors();
    }

    [Fact]
    public void BrushingAndWipingTheTeethPayEachChore()
    {
        Player player = Game.Home(() =>
        {
            PlayerPrefs.SetFloat("TeethBrushDirt_Time", 40000f);
            PlayerPrefs.SetFloat("TeethWashDirt_Time", 40000f);
        });
        var brush = Engine.FindObject("Collider - Brosse").GetComponent<Collider>();
        // Six rounds of brush contacts on every teeth bubble, each followed by 5.1 seconds of
        // engine time, must clear isBrushDirt.
        for (int round = 0; round < 6; round++)
        {
            foreach (var bubble in Engine.Find<Teeth>().gameObject.GetComponentsInChildren<TriggerBubbleTeeth>())
                Engine.Send(bubble, "OnTriggerEnter", brush, true);
            Engine.Run(5.1f);
        }
        Assert.False(Teeth.isBrushDirt);
        // Turning on the first stain gives the loop at least one to wipe. Each wipe is followed by
        // a frame, until no dirt object is active.
        Teeth.dirt[0].SetActive(true);
        while (Teeth.dirt.Any(d => d.activeSelf))
        {
            player.Run("TriggerWash.OnTriggerEnter Sprite - Dirt");
            Engine.Frame();
        }
        Assert.False(Teeth.isWashDirt);
        Assert.Equal(210, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("teethWash"));
        int progress = LevelManager.levelProgress;
        player.Run("Teeth.teethExit");
        // Leaving the teeth screen adds 100 to levelProgress.
        Assert.Equal(progress + 100, LevelManager.levelProgress);
        Game.NoErrors();
    }

    [Fact]
    public void SleepingRaisesEnergyAndWakingPaysForItAndStopsIt()
    {
        Player player = Game.Home();
        BarManager.energyNow = 0.3f;
        // With energy at 0.3, CheckEnergy shows the potion video offer.
        player.Run("Lamp.CheckEnergy");
        Assert.True(Engine.Find<Lamp>().potionVideoAnimation.gameObject.activeSelf);
        player.Run("BarManager.Sleep");
        player.Run("Lamp.LampOnOff");
        Assert.Equal(1, PlayerPrefs.GetInt("Character_IsSleeping"));
        Assert.True(Engine.Find<Lamp>().lamp.activeSelf);
        // Waking with energy at 0.9 must add 29 to 30 progress, set sleeper to 1 and save the pet
        // as awake.
        BarManager.energyNow = 0.9f;
        int progress = LevelManager.levelProgress;
        player.Run("BarManager.Sleep");
        Assert.Equal(0, PlayerPrefs.GetInt("Character_IsSleeping"));
        Assert.InRange(LevelManager.levelProgress, progress + 29, progress + 30);
        Assert.Equal(1, PlayerPrefs.GetInt("sleeper"));
        player.Run("wait 5");
        // After five seconds awake, energy has fallen below 0.9, so the gain from sleep has
        // stopped.
        Assert.True(BarManager.energyNow < 0.9f);
        Game.NoErrors();
    }

    [Fact]
    public void APetSavedAsleepGainsEnergyAfterARelaunch()
    {
        // The save says the pet is asleep with energy 0.4. After a minute of play, energy must be
        // above the value read at start.
        Player player = Game.Home(() => { PlayerPrefs.SetInt("Character_IsSleeping", 1); PlayerPrefs.SetFloat("Character_BarEnergy", 0.4f); Game.Away(360); });
        float energy = BarManager.energyNow;
        player.Run("wait 60");
        Assert.True(BarManager.energyNow > energy);
        Game.NoErrors();
    }

    [Fact]
    public void TouchingAndCaressingThePetPlaysItsReactionsAndCheersItUp()
    {
        Player player = Game.Home();
        Animator clip = Engine.Find<AnimationManager>().clip;
        player.Run("AnimationManager.Head");
        Assert.Contains("HEAD_ANY_STATE", clip.triggers);
        Assert.StartsWith("Head", VoiceManager.voice.character.clip.name);
        // Joy starts at 0.5, and a two-second caress leaves it between 0.55 and 0.65.
        BarManager.joyNow = 0.5f;
        player.Run("AnimationManager.CaresseEnter");
        player.Run("wait 2");
        player.Run("AnimationManager.CaresseExit");
        Assert.Contains("CARESSE", clip.triggers);
        Assert.InRange(BarManager.joyNow, 0.55f, 0.65f);
        Game.NoErrors();
    }

    [Fact]
    public void ANewLevelPaysCoinsAndAMilestoneGiftIsPaidOnce()
    {
        Player player = Game.Home(() => { PlayerPrefs.SetInt("Level", 4); PlayerPrefs.SetInt("BarLevel", 350); });
        // From level 4 with a bar of 350, adding 100 reaches level 5 within 12 seconds. That pays
        // 150 coins on top of 200, records 5 as the diamond bonus level and shows the card
        // 5(Clone).
        LevelManager.addLevel = 100;
        LevelManager.BarLevel();
        player.Run("wait 12");
        Assert.Equal(5, PlayerPrefs.GetInt("Level"));
        Assert.Equal(200 + 150, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(5, PlayerPrefs.GetInt("Level_Diamonds_Bonus"));
        Assert.NotNull(Engine.FindObject("5(Clone)"));
        player.Run("LevelManager.OpenGift");
        // Opening the gift sets Diamonds to 10.
        Assert.Equal(10, PlayerPrefs.GetInt("Diamonds"));
        // Adding 500 more reaches level 10, and Level_Diamonds_Bonus then reads 10.
        LevelManager.addLevel = 500;
        LevelManager.BarLevel();
        player.Run("wait 60");
        Assert.Equal(10, PlayerPrefs.GetInt("Level"));
        Assert.Equal(10, PlayerPrefs.GetInt("Level_Diamonds_Bonus"));
        Game.NoErrors();
    }

    [Fact]
    public void TheLevelCardsShortcutsOpenTheItemOfThatLevel()
    {
        Player player = Game.Home(() => { PlayerPrefs.SetInt("Level", 2); PlayerPrefs.SetInt("BarLevel", 150); });
        LevelManager.addLevel = 100;
        LevelManager.BarLevel();
        player.Run("wait 8");
        // The level 3 card shows +130.
        Assert.Equal("+130", Engine.FindObject("3(Clone)").GetComponent<LevelBonus>().bonus.text);
        // The Glasses shortcut removes the card within 0.1 seconds and opens the dressing item at
        // order 3.
        player.Run("LevelBonus.Glasses");
        player.Run("wait 0.1");
        Assert.Null(Engine.FindObject("3(Clone)"));
        Assert.Equal(3, DressingGlasses.itemOrder);
        Game.NoErrors();
    }

    [Fact]
    public void ANewDayPaysTheDailyBonusAndALongAbsenceStartsTheTableAgain()
    {
        Game.Home(() => { PlayerPrefs.SetInt("Bonus", 1); PlayerPrefs.SetInt("Today", 0); });
        // With Bonus 1 and Today 0, 1.1 seconds of play move Bonus to 2 and coins to 350.
        Engine.Run(1.1f);
        Assert.Equal(2, PlayerPrefs.GetInt("Bonus"));
        Assert.Equal(350, PlayerPrefs.GetInt("Coins"));
        // With Bonus 10 and four days away, bonusDay comes out at 8 and Diamonds at 15.
        Game.Home(() => { PlayerPrefs.SetInt("Bonus", 10); PlayerPrefs.SetInt("Today", 0); Game.Away(4 * 86400); });
        Engine.Run(1.1f);
        Assert.Equal(8, BonusManager.bonusDay);
        Assert.Equal(15, PlayerPrefs.GetInt("Diamonds"));
        Game.NoErrors();
    }

    [Fact]
    public void TheBonusPreviewNamesWhatTheNextNewDayPaysAndAResumeOnANewDayPaysIt()
    {
        string file = Game.SavedRun(() => { PlayerPrefs.SetInt("Tuto", 0); PlayerPrefs.SetInt("Bonus", 1); PlayerPrefs.SetInt("Today", 0); });
        Player player = Game.Boot(file);
        player.Run("wait 1.1");
        // After 1.1 seconds the preview shows 3 for the next new day.
        Assert.Equal("3", Engine.Find<BonusManager>().bonusTommorowLabel.text);
        player.Run("pause");
        // Today is set back to 0 while paused, so resume meets a new day. It pays Bonus 3 and
        // brings Diamonds to 8.
        PlayerPrefs.SetInt("Today", 0);
        player.Run("resume");
        player.Run("wait 1.1");
        Assert.Equal(3, PlayerPrefs.GetInt("Bonus"));
        Assert.Equal(8, PlayerPrefs.GetInt("Diamonds"));
        Game.Boot(file);
        // Booting the same file again shows 200 as the next day's bonus.
        Assert.Equal("200", Engine.Find<BonusManager>().bonusTommorowLabel.text);
        Game.NoErrors();
    }

    [Fact]
    public void ClosingTheLevelTwoCardAtLevelTwoShowsTheInAppTutorial()
    {
        // BarLevel 150 brings up the level 2 card within 8 seconds. Quitting it must report the
        // in-app tutorial interstitial as not ready.
        Player player = Game.Home(() => PlayerPrefs.SetInt("BarLevel", 150));
        player.Run("wait 8");
        Engine.FindObject("2(Clone)").GetComponent<LevelBonus>().Quit();
        Assert.Contains("ad show: interstitial tutorial (not ready)", Engine.Reports);
        Game.NoErrors();
    }
}
