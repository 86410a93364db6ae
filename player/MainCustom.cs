// The _Main scene's set-up, dressing and decoration: Custom, the five dressing lists and the nineteen room pieces.
using UnityEngine;

public static partial class Scenes
{
    static void MainCustom()
    {
        var custom = Make<Custom>();
        var pet = Engine.Find<CharacterManager>();
        if (pet.character == null) pet.character = Obj("Character");
        if (pet.skin == null)
        {
            pet.skin = Make<SkinnedMeshRenderer>("Character - Body", pet.character);
            pet.skin.materials = new[] { new Material { name = "Skin" }, new Material { name = "Cloth" }, new Material { name = "Dirt" } };
        }
        if (pet.eyes == null)
        {
            pet.eyes = Make<SkinnedMeshRenderer>("Character - Eyes", pet.character);
            pet.eyes.materials = new[] { new Material { name = "Eyes" } };
        }

        // Item counts as PlayerPrefsInit writes their keys: cloth 0-34, hats 0-43, eyes 1-13, skins 1-20, glasses 0-14.
        CustomItems(Make<DressingCloth>(), 35);
        CustomItems(Make<DressingHat>(), 44).parent = Obj("Character - Hat", pet.character);
        CustomItems(Make<DressingEyes>(), 14);
        CustomItems(Make<DressingSkin>(), 21);
        CustomItems(Make<DressingGlasses>(), 15).parent = Obj("Character - Glasses", pet.character);

        // Room pieces 1-12 and walls 1-22, with the empty slot 0.
        var living = Obj("Living");
        CustomItems(Make<LivingSky>(), 13).Parent = Obj("Living - Sky", living);
        CustomItems(Make<LivingGround>(), 13).Parent = Obj("Living - Ground", living);
        CustomItems(Make<LivingRight>(), 13).Parent = Obj("Living - Right", living);
        CustomItems(Make<LivingCarpet>(), 13).Parent = Obj("Living - Carpet", living);
        CustomItems(Make<LivingLeft>(), 13).Parent = Obj("Living - Left", living);
        var kitchen = Obj("Kitchen");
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
        UIButton[] roomButtons = Many(4, i => CustomButton("Button - " + rooms[i]));
        for (int i = 0; i < 4; i++)
        {
            foreach (string other in rooms) if (other != rooms[i]) CustomWire(roomButtons[i], custom, "Destroy" + other);
            CustomWire(roomButtons[i], custom, "Create" + rooms[i]);
            CustomWire(roomButtons[i], animation, rooms[i]);
        }
        loader.living = roomButtons[0];
        loader.kitchen = roomButtons[1];
        loader.bathroom = roomButtons[2];
        loader.bedroom = roomButtons[3];
        loader.dressingButton = CustomWire(CustomWire(CustomButton("Button - Dressing"), custom, "Pet"), animation, "Dressing");
        loader.livingDecoButton = CustomWire(CustomWire(CustomButton("Button - Deco Living"), custom, "Living"), custom, "InitDeco");
        loader.kitchenDecoButton = CustomWire(CustomWire(CustomButton("Button - Deco Kitchen"), custom, "Kitchen"), custom, "InitDeco");
        loader.bathroomDecoButton = CustomWire(CustomWire(CustomButton("Button - Deco Bathroom"), custom, "Bathroom"), custom, "InitDeco");
        loader.roomDecoButton = CustomWire(CustomWire(CustomButton("Button - Deco Room"), custom, "Room"), custom, "InitDeco");
        loader.skinSelect = CustomTab(custom, "Skin");
        loader.hatSelect = CustomTab(custom, "Hat");
        loader.eyesSelect = CustomTab(custom, "Eyes");
        loader.clothSelect = CustomTab(custom, "Cloth");
        loader.glassesSelect = CustomTab(custom, "Glasses");
        loader.livingSkySelect = CustomTab(custom, "LivingSky");
        loader.livingGroundSelect = CustomTab(custom, "LivingGround");
        loader.livingCarpetSelect = CustomTab(custom, "LivingCarpet");
        loader.livingRightSelect = CustomTab(custom, "LivingRight");
        loader.livingLeftSelect = CustomTab(custom, "LivingLeft");
        loader.kitchenWallSelect = CustomTab(custom, "KitchenWall");
        loader.kitchenFridgeSelect = CustomTab(custom, "KitchenFridge");
        loader.kitchenTableSelect = CustomTab(custom, "KitchenTable");
        loader.kitchenWindowSelect = CustomTab(custom, "KitchenWindow");
        loader.bathroomWallSelect = CustomTab(custom, "BathroomWall");
        loader.bathroomGroundSelect = CustomTab(custom, "BathroomGround");
        loader.bathroomCarpetSelect = CustomTab(custom, "BathroomCarpet");
        loader.bathroomMirrorSelect = CustomTab(custom, "BathroomMirror");
        loader.bathroomTowelSelect = CustomTab(custom, "BathroomTowel");
        loader.roomWallSelect = CustomTab(custom, "RoomWall");
        loader.roomShelfSelect = CustomTab(custom, "RoomShelf");
        loader.roomPillowSelect = CustomTab(custom, "RoomPillow");
        loader.roomBedSelect = CustomTab(custom, "RoomBed");
        loader.roomLampSelect = CustomTab(custom, "RoomLamp");
    }

    /// <summary>A list's inspector arrays: item i needs level i and costs 100 x i coins, or 5 + i diamonds when the coins fall
    /// short; items 3, 7, 11... sell for diamonds only; the last one is a video item open from level 1; an early unlock costs
    /// i diamonds; odd items add 0.5 to the level boost; items 9, 19, 29... are surprises.</summary>
    static T CustomItems<T>(T list, int count) where T : Component
    {
        CustomSet(list, "levelRequired", Many(count, i => i == count - 1 ? 1 : i));
        CustomSet(list, "priceCoin", Many(count, i => i == count - 1 ? -1 : i % 4 == 3 ? 0 : 100 * i));
        CustomSet(list, "priceDiamond", Many(count, i => i == 0 ? 0 : 5 + i));
        CustomSet(list, "priceUnlock", Many(count, i => i));
        CustomSet(list, "levelBoost", Many(count, i => i % 2 == 1 ? 0.5f : 0f));
        if (typeof(T).GetField("surprise") != null) CustomSet(list, "surprise", Many(count, i => i % 10 == 9));
        return list;
    }

    static void CustomSet(Component list, string field, object value) { list.GetType().GetField(field).SetValue(list, value); }

    static UIButton CustomButton(string name) { return Make<UIButton>(name); }

    static UIButton CustomTab(Custom custom, string method) { return CustomWire(CustomButton("Tab - " + method), custom, method); }

    static UIButton CustomWire(UIButton button, MonoBehaviour target, string method)
    {
        button.onClick.Add(new EventDelegate(target, method));
        return button;
    }
}
