/*
 * Drives the home scene's customisation screen through its buttons and list methods, and checks
 * what each purchase, unlock or take-off writes to PlayerPrefs and what it puts on the pet or in
 * the rooms. Each test builds its save with Home. Home boots a first run, edits that save, clears
 * the static room flags, boots again on the save and returns the scene's Custom. The constructor
 * and Dispose clear the same flags, so no test sees rooms that another test built.
 */
using System;
using UnityEngine;
using Xunit;

public class CustomTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so the flags are
    /// cleared before the first boot and again after the last assertion.
    /// </summary>
    public CustomTests() { NoRoom(); }

    public void Dispose() { NoRoom(); }

    /// <summary>The rooms' flags are statics: clear them as a fresh launch would.</summary>
    static void NoRoom() { Custom.isLivingCreated = Custom.isKitchenCreated = Custom.isBathroomCreated = Custom.isRoomCreated = false; }

    /// <summary>The home after the tutorial, at that level, on a save the change may alter.</summary>
    static Custom Home(int level, Action change = null)
    {
        // A first boot writes the default save to a temp file; the lambda then edits it, and
        // SavedRun saves it for the second boot below.
        string file = Game.SavedRun(() =>
        {
            PlayerPrefs.SetInt("Tuto", 0);
            PlayerPrefs.SetInt("Level", level);
            // Worked values: level 1 gives 50, level 2 gives 150 and level 3 gives 250.
            PlayerPrefs.SetInt("BarLevel", 100 * level - 50);
            change?.Invoke();
        });
        // The first boot inside SavedRun may have set the static room flags; clearing them again
        // lets the second boot build the rooms as a fresh launch does.
        NoRoom();
        Game.Boot(file);
        return Engine.Find<Custom>();
    }

    /// <summary>
    /// No argument is passed, so the last flag is false, as in MiniGameTests' Send, which sets it
    /// only when an argument is given.
    /// </summary>
    static void Click(UIButton button) { Engine.Send(button, "OnClick", null, false); }

    /// <summary>
    /// The last child is the piece added most recently under that parent, so its name tells what is
    /// shown after a swap.
    /// </summary>
    static string Worn(GameObject parent) { return parent.transform.GetChild(parent.transform.childCount - 1).name; }

    [Fact]
    public void DressingBuysWearsAndTakesOffAnOutfit()
    {
        Custom custom = Home(1);
        Click(Loader.loader.dressingButton);
        Click(Loader.loader.clothSelect);
        // Moves the selection from the starting slot to slot 1, as the Cloth1 key checked below
        // shows.
        custom.Next();
        custom.Purchase();
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Character_Custom_Cloth1"));
        Assert.Equal("Cloth1", CharacterManager.characterManager.skin.materials[1].mainTexture.name);
        // Taking the outfit off sets the saved choice back to slot 0, and the body material then
        // shows the texture named Null.
        custom.ButtonOff();
        Assert.Equal(0, PlayerPrefs.GetInt("Character_Custom_ClothInit"));
        Assert.Equal("Null", CharacterManager.characterManager.skin.materials[1].mainTexture.name);
        Game.NoErrors();
    }

    [Fact]
    public void ARoomButtonRebuildsTheRoomsAndABoughtPieceIsSwapped()
    {
        // At level 2 the kitchen starts with Table_1, and buying Table_2 below leaves the coins at
        // 0.
        Custom custom = Home(2);
        GameObject table = custom.kitchenTable.Parent;
        // Opening the kitchen clears the living room's flag and empties its carpet parent, so only
        // the chosen room keeps built pieces.
        Click(Loader.loader.kitchen);
        Assert.False(Custom.isLivingCreated);
        Assert.Equal(0, custom.livingCarpet.Parent.transform.childCount);
        Assert.Equal("Table_1(Clone)", Worn(table));
        Click(Loader.loader.kitchenDecoButton);
        Click(Loader.loader.kitchenTableSelect);
        custom.Next();
        custom.Purchase();
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("Kitchen_Custom_TableInit"));
        // Besides saving the table choice as 2, the purchase sets homeDesigner to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("homeDesigner"));
        // The old table is removed rather than kept beside the new one, leaving a single child,
        // the Table_2 clone.
        Assert.Equal(1, table.transform.childCount);
        Assert.Equal("Table_2(Clone)", Worn(table));
        Game.NoErrors();
    }

    [Fact]
    public void CoinsPayCoinItemsDiamondsPayDiamondItemsAndWithTooFewNothingIsBought()
    {
        // Eight diamonds pay exactly for Hat3 below: the diamond purchase takes the balance from 8
        // to 0 while the coins stay at 100.
        Custom custom = Home(3, () => PlayerPrefs.SetInt("Diamonds", 8));
        custom.Pet();
        // Pet and the list methods are called directly here instead of through the tab buttons.
        custom.Cloth();
        custom.Next();
        custom.Purchase();
        // Cloth slot 1 is paid in coins: the coins fall to 100 and the diamonds stay at 8.
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(8, PlayerPrefs.GetInt("Diamonds"));
        custom.Hat();
        // Three Next calls reach hat slot 3, the Character_Custom_Hat3 key checked below.
        custom.Next();
        custom.Next();
        custom.Next();
        custom.Purchase();
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal(1, PlayerPrefs.GetInt("Character_Custom_Hat3"));
        custom.Glasses();
        custom.Next();
        custom.Next();
        custom.Purchase();
        // With 100 coins left, buying glasses slot 2 only shows the customNoCoin panel; nothing is
        // marked owned and the coins are unchanged.
        Assert.True(custom.customNoCoin.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Character_Custom_Glass2"));
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Game.NoErrors();
    }

    [Fact]
    public void NoListPaysACoinItemInDiamondsWhenTheCoinsFallShort()
    {
        // Both balances start at 100 and every item bought below costs 200, so neither currency
        // alone covers a purchase.
        Custom custom = Home(2, () => { PlayerPrefs.SetInt("Coins", 100); PlayerPrefs.SetInt("Diamonds", 100); });
        Loader l = Loader.loader;
        foreach (UIButton button in new[] { l.dressingButton, l.clothSelect, l.hatSelect, l.eyesSelect, l.skinSelect, l.glassesSelect,
            l.livingDecoButton, l.livingSkySelect, l.livingGroundSelect, l.livingCarpetSelect, l.livingRightSelect, l.livingLeftSelect,
            l.kitchen, l.kitchenDecoButton, l.kitchenWallSelect, l.kitchenFridgeSelect, l.kitchenTableSelect, l.kitchenWindowSelect,
            l.bathroom, l.bathroomDecoButton, l.bathroomWallSelect, l.bathroomGroundSelect, l.bathroomCarpetSelect,
            l.bathroomMirrorSelect, l.bathroomTowelSelect, l.bedroom, l.roomDecoButton, l.roomWallSelect, l.roomShelfSelect,
            l.roomPillowSelect, l.roomBedSelect, l.roomLampSelect })
        {
            Click(button);
            // Only tab buttons, whose names start with Tab, select an item list; the other buttons
            // open a menu or a room and are only clicked.
            if (!button.name.StartsWith("Tab")) continue;
            custom.Next();
            // The first slot after Next may cost 100, which these balances could pay; one more
            // Next moves to a 200 item.
            if (custom.priceLabel.text == "100") custom.Next();
            Assert.Equal("200", custom.priceLabel.text);
            custom.Purchase();
        }
        // After all the tabs, neither balance has moved, so no 200 item was bought.
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(100, PlayerPrefs.GetInt("Diamonds"));
        Game.NoErrors();
    }

    [Fact]
    public void AnItemAboveTheLevelIsUnlockedOnlyWithEnoughDiamonds()
    {
        Custom custom = Home(1);
        custom.Pet();
        custom.Skin();
        // One Next selects skin slot 2, which asks for more than level 1, so Purchase opens the
        // unlock menu with a price of 2 instead of buying.
        custom.Next();
        custom.Purchase();
        Assert.Equal(0, PlayerPrefs.GetInt("Character_Custom_Skin2"));
        Assert.Equal("2", Loader.unlockMenuPriceLabel.text);
        Assert.False(custom.unlockNoDiamond.activeSelf);
        custom.Unlock();
        // The fresh save's 5 diamonds (asserted in MainTests) less the unlock price of 2 leave 3.
        // The coins are not touched, and the skin is worn at once.
        Assert.Equal(3, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal(200, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("Character_Custom_SkinInit"));
        // Unlocking drops the slot's level requirement to 0.
        Assert.Equal(0, custom.dressingSkin.levelRequired[2]);
        Assert.Equal("Skin2", CharacterManager.characterManager.skin.materials[0].mainTexture.name);
        // Two more Next calls reach skin slot 4; the no-diamond notice shows, and Unlock neither
        // buys the skin nor spends diamonds.
        custom.Next();
        custom.Next();
        custom.Purchase();
        Assert.True(custom.unlockNoDiamond.activeSelf);
        custom.Unlock();
        Assert.Equal(0, PlayerPrefs.GetInt("Character_Custom_Skin4"));
        Assert.Equal(3, PlayerPrefs.GetInt("Diamonds"));
        Game.NoErrors();
    }

    [Fact]
    public void OwnedItemsLoseTheirLevelLockAtTheNextStart()
    {
        Custom custom = Home(1, () =>
        {
            // Marks slot 5 of every dressing list as owned on the save before the second boot.
            foreach (string list in new[] { "Cloth", "Hat", "Eyes", "Skin", "Glass" }) PlayerPrefs.SetInt("Character_Custom_" + list + "5", 1);
        });
        // At start-up each owned slot's level requirement is zeroed, while hat slot 6, which is
        // not owned, keeps its requirement of 6.
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, new[] { custom.dressingCloth.levelRequired[5], custom.dressingHat.levelRequired[5],
            custom.dressingEyes.levelRequired[5], custom.dressingSkin.levelRequired[5], custom.dressingGlasses.levelRequired[5] });
        Assert.Equal(6, custom.dressingHat.levelRequired[6]);
    }

    [Fact]
    public void OnlyTheFirstAcquisitionCountsAndSlotZeroTakesOff()
    {
        Custom custom = Home(1);
        GameObject head = custom.dressingHat.parent;
        custom.Pet();
        custom.Hat();
        // Buying hat slot 1 is the first acquisition: fashion becomes 1 and the level boost
        // becomes 0.5, both on the save and in LevelManager.
        custom.Next();
        custom.Purchase();
        Assert.Equal(1, PlayerPrefs.GetInt("fashion"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("Level_Boost"));
        Assert.Equal(0.5f, LevelManager.boost);
        // ButtonOff puts slot 0 back, and slot 0 is a real hat object, Hat0, not a bare head.
        custom.ButtonOff();
        Assert.Equal(0, PlayerPrefs.GetInt("Character_Custom_HatInit"));
        Assert.Equal("Hat0(Clone)", Worn(head));
        // Selecting and buying the owned slot 1 again costs nothing: the coins stay at 100, and
        // neither fashion nor the boost is counted a second time.
        custom.Next();
        custom.Purchase();
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("fashion"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("Level_Boost"));
        Assert.Equal("Hat1(Clone)", Worn(head));
        Game.NoErrors();
    }

    [Fact]
    public void EveryBathroomPieceMarksItsBadgeSeenWhenUnlocked()
    {
        // The two unlocks below spend all eight diamonds.
        Custom custom = Home(1, () => PlayerPrefs.SetInt("Diamonds", 8));
        Click(Loader.loader.bathroom);
        Click(Loader.loader.bathroomDecoButton);
        foreach (UIButton tab in new[] { Loader.loader.bathroomMirrorSelect, Loader.loader.bathroomTowelSelect })
        {
            Click(tab);
            // Three Next calls reach slot 4 of the tab, the Mirror4 and Towel4 keys checked below.
            custom.Next();
            custom.Next();
            custom.Next();
            custom.Unlock();
        }
        Assert.Equal(0, PlayerPrefs.GetInt("Diamonds"));
        // Each unlock also sets its piece's notification key to 1, for the mirror and the towel
        // alike.
        Assert.Equal(1, PlayerPrefs.GetInt("Bathroom_Notifs_Mirror4"));
        Assert.Equal(1, PlayerPrefs.GetInt("Bathroom_Notifs_Towel4"));
        Game.NoErrors();
    }
}
