/*
 * Tests the Visit_Player scene: entering it from _Main, the visited pet's random level, likes and
 * reward, and leaving back to _Main. The visitor classes keep static flags for built rooms and for
 * sleep. The constructor clears those flags before each test, and one test checks that Quit clears
 * them as well.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class VisitTests
{
    /// <summary>The visit's statics outlive a test as they do not outlive the app: each test starts as a fresh launch.</summary>
    public VisitTests()
    {
        VisitorCustom.isVisitorLivingCreated = VisitorCustom.isVisitorRoomCreated = false;
        VisitorCustom.isVisitorKitchenCreated = VisitorCustom.isVisitorBathroomCreated = false;
        VisitorAnimationManager.isSleeping = false;
    }

    /// <summary>Leaves _Main for a visit, as Loader.Visitor does after TravelManager.Travel, and lets the flag intro end.</summary>
    static VisitorManager Visit()
    {
        Engine.Find<Loader>().Visitor();
        Engine.Run(1.5f);
        return Engine.Find<VisitorManager>();
    }

    [Fact]
    public void AVisitShowsARandomPetThatTakesALikeAndARewardAndQuitKeepsTheBalances()
    {
        Game.Boot();
        VisitorManager visit = Visit();
        Assert.Equal("Visit_Player", Engine.ActiveScene);
        // The level label, the intro flag, the joy percentage and the single living sky must match
        // what the scene rolled and built.
        Assert.Equal(VisitorLevelManager.currentLevel.ToString(), Engine.Find<VisitorLevelManager>().levelLabel.text);
        Assert.Equal(visit.flag.spriteName, visit.flagIntro.spriteName);
        Assert.Equal(Mathf.Round(VisitorBarManager.joyNow * 100) + " %", VisitorBarManager.joyLabel.text);
        Assert.Equal(1, Engine.Find<VisitorLivingSky>().Parent.transform.childCount);
        Engine.Find<VisitorAnimationManager>().Head();
        Assert.Contains("HEAD_ANY_STATE", Engine.Find<VisitorAnimationManager>().clip.triggers);
        // One like adds one to the shown count, and Reward shows the sticker. The leaderboard
        // request then leaves IsConnected at 0.
        int likes = int.Parse(visit.like.text);
        visit.Like();
        Assert.Equal((likes + 1).ToString(), visit.like.text);
        visit.Reward();
        Assert.True(visit.sticker.activeSelf);
        Engine.Send(Engine.Find<TravelManager>(), "ShowLeaderBoars", null, false);
        Engine.Run(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("IsConnected"));
        visit.Quit();
        Engine.Run(0.1f);
        Assert.Equal("_Main", Engine.ActiveScene);
        // After Quit the like is saved as one like to give, while Stickers_Won stays 0 and
        // diamonds stay at 5.
        Assert.Equal(1, PlayerPrefs.GetInt("Travel_Like_Give"));
        Assert.Equal(0, PlayerPrefs.GetInt("Stickers_Won"));
        Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));
        Game.NoErrors();
    }

    [Fact]
    public void QuittingClearsTheRoomsAndTheSleepSoTheNextVisitStartsClean()
    {
        Game.Boot();
        Visit();
        var custom = Engine.Find<VisitorCustom>();
        // Destroying the living room empties its parent and creating the kitchen adds one child. A
        // sleeping pet then sets the animation's sleep flag.
        custom.DestroyLiving();
        custom.CreateKitchen();
        Assert.Equal(0, Engine.Find<VisitorLivingSky>().Parent.transform.childCount);
        Assert.Equal(1, Engine.Find<VisitorKitchenWall>().Parent.transform.childCount);
        VisitorBarManager.isSleeping = true;
        Engine.Find<VisitorCharacterManager>().PetSleepShow();
        Assert.True(VisitorAnimationManager.isSleeping);
        Engine.Find<VisitorManager>().Quit();
        Engine.Run(0.1f);
        // On the next visit the living room is built again, a new kitchen is one child rather than
        // two, and the sleep flag is false.
        Visit();
        Assert.Equal(1, Engine.Find<VisitorLivingSky>().Parent.transform.childCount);
        Engine.Find<VisitorCustom>().CreateKitchen();
        Assert.Equal(1, Engine.Find<VisitorKitchenWall>().Parent.transform.childCount);
        Assert.False(VisitorAnimationManager.isSleeping);
        Game.NoErrors();
    }

    [Fact]
    public void ThePetsLevelIsRolledFrom1To99WithTheHighLevelsRarer()
    {
        Game.Boot();
        Engine.LoadScene("Visit_Player");
        var level = Engine.Find<VisitorLevelManager>();
        var levels = new List<int>();
        // Awake is sent 2000 times to roll as many levels. The lowest must be 1 and the highest
        // between 75 and 99, and levels below 25 must be more than four times as common as levels
        // of 75 and up.
        for (int i = 0; i < 2000; i++)
        {
            Engine.Send(level, "Awake", null, false);
            levels.Add(VisitorLevelManager.currentLevel);
        }
        Assert.Equal(1, levels.Min());
        Assert.InRange(levels.Max(), 75, 99);
        Assert.True(levels.Count(l => l < 25) > 4 * levels.Count(l => l >= 75));
        Assert.Equal(levels.Last().ToString(), level.levelLabel.text);
        Game.NoErrors();
    }

    [Fact]
    public void TheRewardIsAStickerUntil79StickersAreStuckThenOneToTenDiamonds()
    {
        Game.Boot();
        // At 78 stuck stickers the reward is a sticker, with a label of 1 and no diamonds. At 79
        // it is 1 to 10 diamonds, shown in the label, and no sticker.
        PlayerPrefs.SetInt("Stickers_Progress", 78);
        Engine.LoadScene("Visit_Player");
        var visit = Engine.Find<VisitorManager>();
        visit.Reward();
        Assert.Equal(1, PlayerPrefs.GetInt("Stickers_Won"));
        Assert.Equal("1", visit.rewardLabel.text);
        Assert.False(visit.diamonds.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));

        PlayerPrefs.SetInt("Stickers_Won", 0);
        PlayerPrefs.SetInt("Stickers_Progress", 79);
        visit.Reward();
        int gain = PlayerPrefs.GetInt("Diamonds") - 5;
        Assert.InRange(gain, 1, 10);
        Assert.Equal(gain.ToString(), visit.rewardLabel.text);
        Assert.True(visit.diamonds.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Stickers_Won"));
        Game.NoErrors();
    }
}
