/*
 * Boots the main scene on saves prepared by Game and checks the start-up work. The checks cover
 * default values on a first launch, catching up on time away, the bar drain while running,
 * pausing, and the age and language settings for ads and localisation.
 */
using EasyMobile;
using UnityEngine;
using Xunit;

public class MainTests
{
    [Fact]
    public void FirstLaunchWritesTheDefaultsAndASecondRunKeepsTheSave()
    {
        // The first run writes the defaults, including 5 diamonds; the 180 coins written
        // afterwards must survive the second boot.
        string file = Game.SavedRun(() => PlayerPrefs.SetInt("Coins", 180));
        Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal("5", Loader.diamondDisplay[0].text);
        Game.Boot(file);
        Assert.Equal(180, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("180", Loader.coinDisplay[0].text);
        Game.NoErrors();
    }

    [Fact]
    public void TimeAwayDrainsTheBarsAndAgesTheDirtAndTimers()
    {
        string file = Game.SavedRun(() =>
        {
            PlayerPrefs.SetInt("Tuto", 0);
            PlayerPrefs.SetFloat("Character_BarFood", 1f);
            Game.Away(3 * 3600);
        });
        Game.Boot(file);
        // Away moved the saved clock back 3 × 3600 = 10800 seconds; the range leaves room for the
        // real time the boots take.
        Assert.InRange(TimeCompare.timeDiff, 10799f, 10810f);
        Assert.InRange(BarManager.foodNow, 0.69f, 0.71f);
        Assert.InRange(PlayerPrefs.GetFloat("Dirt_Time"), 10799f, 10810f);
        // Challenge_Timer counts down from 36000 by the time away, giving about 25200.
        Assert.InRange(PlayerPrefs.GetInt("Challenge_Timer"), 36000 - 10810, 36000 - 10799);
        Game.NoErrors();
    }

    [Fact]
    public void PausingSavesTheClockAndResumingCountsOnlyThePause()
    {
        Game.Boot();
        Game.Away(7200);
        // Pausing saves the current clock over the one Away moved back, so resuming measures only
        // the pause.
        Engine.Pause(true);
        Engine.Pause(false);
        Assert.InRange(TimeCompare.timeDiff, 0f, 5f);
    }

    [Fact]
    public void BarsDrainEachSecondAndTheirLabelsFollow()
    {
        Game.Boot(Game.SavedRun(() => PlayerPrefs.SetInt("Tuto", 0)));
        BarManager.foodNow = 0.5f;
        float joy = BarManager.joyNow;
        Engine.Run(10f);
        Assert.True(BarManager.joyNow < joy);
        Assert.Equal("50 %", BarManager.foodLabel.text);
        Assert.Equal(BarManager.foodNow, PlayerPrefs.GetFloat("Character_BarFood"));
        Game.NoErrors();
    }

    [Fact]
    public void TheAgeRuleAndLanguageSetUpTheAdsAndServices()
    {
        Application.systemLanguage = SystemLanguage.French;
        try { Game.Boot(Game.SavedRun(() => PlayerPrefs.SetInt("IsCoppa", 1))); }
        finally { Application.systemLanguage = SystemLanguage.English; }
        Assert.True(AgeManager.isCoppa);
        Assert.Equal(AdSettings.ChildDirectedTreatmentOption.Yes, EM_Settings.Advertising.AdMobTargeting.tagForChildDirectedTreatment);
        Assert.Equal("FRENCH", Localization.language);
        Game.NoErrors();
    }
}
