// The _Main scene's set-up, dressing and decoration: Custom, the five dressing lists and the nineteen room pieces.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Builds the dressing and decoration lists, the room objects and the buttons the Loader holds
    /// for them. It finds the CharacterManager made by MainHome and the AnimationManager made by
    /// MainCare, so it must run after both.
    /// </summary>
    static void MainCustom()
    {
        var custom = Make<Custom>();
        var pet = Engine.Find<CharacterManager>();
        pet.character = Obj("Character");
        pet.skin = Make<SkinnedMeshRenderer>("Character - Body", pet.character);
        pet.skin.materials = new[] { new Material { name = "Skin" }, new Material { name = "Cloth" }, new Material { name = "Dirt" } };
        pet.eyes = Make<SkinnedMeshRenderer>("Character - Eyes", pet.character);
        pet.eyes.materials = new[] { new Material { name = "Eyes" } };

        // Item counts as PlayerPrefsInit writes their keys: cloth 0-34, hats 0-43, eyes 1-13, skins 1-20, glasses 0-14.
        CustomItems(Make<DressingCloth>(), 35);
        // Only the hat and glasses lists get a parent object, placed under the character; the
        // cloth, eyes and skin lists get none here.
        CustomItems(Make<DressingHat>(), 44).parent = Obj("Character - Hat", pet.character);
        CustomItems(Make<DressingEyes>(), 14);
        CustomItems(Make<DressingSkin>(), 21);
        CustomItems(Make<DressingGlasses>(), 15).parent = Obj("Character - Glasses", pet.character);

        // Room pieces 1-12 and walls 1-22, with the empty slot 0.
        var living = Obj("Living");
        // Room lists take the field Parent, whereas dressing lists take parent. Each slot object
        // is made under its room's root, for example Living - Sky under Living.
        CustomItems(Make<LivingSky>(), 13).Parent = Obj("Living - Sky", living);
        CustomItems(Make<LivingGround>(), 13).Parent = Obj("Living - Ground", living);
        CustomItems(Make<LivingRight>(), 13).Parent = Obj("Living - Right", living);
        CustomItems(Make<LivingCarpet>(), 13).Parent = Obj("Living - Carpet", living);
        CustomItems(Make<LivingLeft>(), 13).Parent = Obj("Living - Left", living);
        var kitchen = Obj("Kitchen");
        // Walls have 23 entries, slot 0 plus walls 1 to 22; every other room piece has 13.
        CustomItems(Make<KitchenWall>(), 23).Parent = Obj("Kitchen - Wall", kitchen);
        CustomItems(Make<KitchenFridge>(), 13).Parent = Obj("Kitchen - Fridge", kitchen);
        CustomItems(Make<KitchenTable>(), 13).Parent = Obj("Kitchen - Table", kitchen);
        CustomItems(Make<KitchenWindow>(), 13).Parent = Obj("Kitchen - Window", kitchen);
        var bathroom = Obj("Bathroom");
        CustomItems(Make<BathroomWall>(), 23).Parent = Obj("Bathroom - Wall", bathroom);
        CustomItems(Make<BathroomGround>(), 13).Parent = Obj("Bathroom - Ground", bathroom);
        CustomItems(Make<BathroomCarpet>(), 13).Parent = Obj("Bathroom - Carpet", bathroom);
        CustomItems(Make<BathroomMirror>(), 13).Parent = Obj("Bathroom - Mirror", bathroom);
        CustomItems(Make<BathroomTowel>(), 13).Parent = Obj("Bathroom - Towel", bathroom);
        var room = Obj("Room");
        CustomItems(Make<RoomWall>(), 23).Parent = Obj("Room - Wall", room);
        CustomItems(Make<RoomBed>(), 13).Parent = Obj("Room - Bed", room);
        CustomItems(Make<RoomLamp>(), 13).Parent = Obj("Room - Lamp", room);
        CustomItems(Make<RoomPillow>(), 13).Parent = Obj("Room - Pillow", room);
        CustomItems(Make<RoomShelf>(), 13).Parent = Obj("Room - Shelf", room);

        // The room buttons leave the other rooms, build their own and place the pet; the menu buttons open a list, the tabs pick one.
        var loader = Engine.Find<Loader>();
        var animation = Engine.Find<AnimationManager>();
        string[] rooms = { "Living", "Kitchen", "Bathroom", "Room" };
        UIButton[] roomButtons = Many(4, i =>
        {
            // For the Kitchen button (i = 1), leave is DestroyLiving, DestroyBathroom and
            // DestroyRoom: every room except its own.
            string[] leave = rooms.Where(other => other != rooms[i]).Select(other => "Destroy" + other).ToArray();
            // The innermost Button sends the three Destroy messages to custom. The first Wire adds
            // Create plus the room's name on custom, and the outer Wire adds the room's name on
            // the AnimationManager; for example, CreateKitchen and then Kitchen.
            return Wire(Wire(Button("Button - " + rooms[i], custom, leave), custom, "Create" + rooms[i]), animation, rooms[i]);
        });
        // roomButtons follows the order of rooms, so index 3, the Room button, is the one stored
        // as loader.bedroom.
        loader.living = roomButtons[0];
        loader.kitchen = roomButtons[1];
        loader.bathroom = roomButtons[2];
        loader.bedroom = roomButtons[3];
        loader.dressingButton = Wire(Button("Button - Dressing", custom, "Pet"), animation, "Dressing");
        // Each deco button sends two messages to custom: the room's name and InitDeco.
        loader.livingDecoButton = Button("Button - Deco Living", custom, "Living", "InitDeco");
        loader.kitchenDecoButton = Button("Button - Deco Kitchen", custom, "Kitchen", "InitDeco");
        loader.bathroomDecoButton = Button("Button - Deco Bathroom", custom, "Bathroom", "InitDeco");
        loader.roomDecoButton = Button("Button - Deco Room", custom, "Room", "InitDeco");
        // Each tab sends one message, the list's name, to custom.
        loader.skinSelect = Button("Tab - Skin", custom, "Skin");
        loader.hatSelect = Button("Tab - Hat", custom, "Hat");
        loader.eyesSelect = Button("Tab - Eyes", custom, "Eyes");
        loader.clothSelect = Button("Tab - Cloth", custom, "Cloth");
        loader.glassesSelect = Button("Tab - Glasses", custom, "Glasses");
        loader.livingSkySelect = Button("Tab - LivingSky", custom, "LivingSky");
        loader.livingGroundSelect = Button("Tab - LivingGround", custom, "LivingGround");
        loader.livingCarpetSelect = Button("Tab - LivingCarpet", custom, "LivingCarpet");
        loader.livingRightSelect = Button("Tab - LivingRight", custom, "LivingRight");
        loader.livingLeftSelect = Button("Tab - LivingLeft", custom, "LivingLeft");
        loader.kitchenWallSelect = Button("Tab - KitchenWall", custom, "KitchenWall");
        loader.kitchenFridgeSelect = Button("Tab - KitchenFridge", custom, "KitchenFridge");
        loader.kitchenTableSelect = Button("Tab - KitchenTable", custom, "KitchenTable");
        loader.kitchenWindowSelect = Button("Tab - KitchenWindow", custom, "KitchenWindow");
        loader.bathroomWallSelect = Button("Tab - BathroomWall", custom, "BathroomWall");
        loader.bathroomGroundSelect = Button("Tab - BathroomGround", custom, "BathroomGround");
        loader.bathroomCarpetSelect = Button("Tab - BathroomCarpet", custom, "BathroomCarpet");
        loader.bathroomMirrorSelect = Button("Tab - BathroomMirror", custom, "BathroomMirror");
        loader.bathroomTowelSelect = Button("Tab - BathroomTowel", custom, "BathroomTowel");
        loader.roomWallSelect = Button("Tab - RoomWall", custom, "RoomWall");
        loader.roomShelfSelect = Button("Tab - RoomShelf", custom, "RoomShelf");
        loader.roomPillowSelect = Button("Tab - RoomPillow", custom, "RoomPillow");
        loader.roomBedSelect = Button("Tab - RoomBed", custom, "RoomBed");
        loader.roomLampSelect = Button("Tab - RoomLamp", custom, "RoomLamp");
    }

    /// <summary>A list's inspector arrays: item i needs level i and costs 100 x i coins; items 3, 7, 11... have no coin
    /// price and sell for their diamond price, 5 + i, which every item carries; the last one is a video item open from level 1;
    /// an early unlock costs i diamonds; odd items add 0.5 to the level boost; items 9, 19, 29... are surprises.</summary>
    static T CustomItems<T>(T list, int count) where T : Component
    {
        // The last item is the video item. A count of 13 gives levelRequired 0, 1, ..., 11 and
        // then 1 for item 12.
        Set(list, "levelRequired", Many(count, i => i == count - 1 ? 1 : i));
        // The last-item test comes first, so the last item gets -1 even when i % 4 == 3, as for
        // item 43 of the 44 hats. Otherwise item 3 costs 0 coins and item 5 costs 500.
        Set(list, "priceCoin", Many(count, i => i == count - 1 ? -1 : i % 4 == 3 ? 0 : 100 * i));
        // Item 0 is the only item with a diamond price of 0; item 3, for example, carries 8.
        Set(list, "priceDiamond", Many(count, i => i == 0 ? 0 : 5 + i));
        Set(list, "priceUnlock", Many(count, i => i));
        Set(list, "levelBoost", Many(count, i => i % 2 == 1 ? 0.5f : 0f));
        // GetField with no flags looks for a public field named surprise, so lists without one
        // skip this array. With 13 items, only item 9 is a surprise.
        if (typeof(T).GetField("surprise") != null) Set(list, "surprise", Many(count, i => i % 10 == 9));
        // Returns the same list, so the caller can set its parent in one expression.
        return list;
    }
}
