// The Visit_Player scene's set-up: another player's pet, generated at random, in its home.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Each Make call adds one new root object holding its component, so the scene is a flat list
    /// of roots except for the few children given a parent below.
    /// </summary>
    static void VisitPlayer()
    {
        // VisitorManager.Awake rolls the outfit and rooms from the statics that these Awake methods set.
        Make<VisitorLevelManager>();
        Make<VisitorBarManager>();
        var character = Make<VisitorCharacterManager>();
        // The onomatopee object is a child of the character and starts inactive, so it stays
        // hidden until something activates it.
        character.onomatopee = Obj("Onomatopee", character.gameObject, false);
        var voice = Make<VisitorVoiceManager>();
        // Clip sets are named by index: Clips("Sleep", 6) gives Sleep0 to Sleep5, and the head set
        // has five clips, Head0 to Head4.
        voice.sleepClip = Clips("Sleep", 6);
        voice.hungryClip = Clips("Hungry", 6);
        voice.headClip = Clips("Head", 5);
        Make<VisitorAnimationManager>();
        VisitHome();
        Make<VisitorLamp>();

        // Made after all the managers and the VisitHome lists, so the statics their Awake methods
        // set are in place when VisitorManager.Awake rolls the visit.
        var visit = Make<VisitorManager>();
        // Both rewards hang under the VisitorManager object and start hidden.
        visit.sticker = Obj("Reward - Sticker", visit.gameObject, false);
        visit.diamonds = Obj("Reward - Diamonds", visit.gameObject, false);

        // The like leaderboard's button calls TravelManager.ShowLeaderBoars; disabled, since _Main runs the travel countdown.
        Make<TravelManager>("Button - Leaderboard").enabled = false;
    }

    /// <summary>VisitorCustom and its lists; item i needs level i, with the counts PlayerPrefsInit implies.</summary>
    static void VisitHome()
    {
        Make<VisitorCustom>();
        // Cloth gets 35 entries, 0 to 34, so cloth item 7 needs level 7; the other lists follow
        // the same rule with their own counts.
        Make<VisitorDressingCloth>().levelRequired = VisitLevels(35);
        Make<VisitorDressingHat>().levelRequired = VisitLevels(44);
        Make<VisitorDressingSkin>().levelRequired = VisitLevels(21);
        Make<VisitorDressingEyes>().levelRequired = VisitLevels(14);
        Make<VisitorDressingGlasses>().levelRequired = VisitLevels(15);
        Make<VisitorLivingSky>().levelRequired = VisitLevels(13);
        Make<VisitorLivingGround>().levelRequired = VisitLevels(13);
        Make<VisitorLivingCarpet>().levelRequired = VisitLevels(13);
        Make<VisitorLivingLeft>().levelRequired = VisitLevels(13);
        Make<VisitorLivingRight>().levelRequired = VisitLevels(13);
        Make<VisitorRoomWall>().levelRequired = VisitLevels(23);
        Make<VisitorRoomLamp>().levelRequired = VisitLevels(13);
        Make<VisitorRoomPillow>().levelRequired = VisitLevels(13);
        Make<VisitorRoomBed>().levelRequired = VisitLevels(13);
        Make<VisitorRoomShelf>().levelRequired = VisitLevels(13);
        Make<VisitorKitchenWall>().levelRequired = VisitLevels(23);
        Make<VisitorKitchenFridge>().levelRequired = VisitLevels(13);
        Make<VisitorKitchenWindow>().levelRequired = VisitLevels(13);
        Make<VisitorKitchenTable>().levelRequired = VisitLevels(13);
        Make<VisitorBathroomWall>().levelRequired = VisitLevels(23);
        Make<VisitorBathroomGround>().levelRequired = VisitLevels(13);
        Make<VisitorBathroomCarpet>().levelRequired = VisitLevels(13);
        Make<VisitorBathroomMirror>().levelRequired = VisitLevels(13);
        Make<VisitorBathroomTowel>().levelRequired = VisitLevels(13);
    }

    /// <summary>
    /// Many maps each index to itself: VisitLevels(3) is {0, 1, 2}, and a count of 0 gives an empty
    /// array.
    /// </summary>
    static int[] VisitLevels(int count) { return Many(count, i => i); }
}
