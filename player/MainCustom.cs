// The _Main scene's set-up, dressing and decoration: Custom, the five dressing lists and the nineteen room pieces.
using UnityEngine;

public static partial class Scenes
{
    static void MainCustom()
    {
        Make<Custom>();
        Make<DressingCloth>();
        Make<DressingHat>();
        Make<DressingEyes>();
        Make<DressingSkin>();
        Make<DressingGlasses>();
        Make<LivingSky>();
        Make<LivingGround>();
        Make<LivingRight>();
        Make<LivingCarpet>();
        Make<LivingLeft>();
        Make<KitchenWall>();
        Make<KitchenFridge>();
        Make<KitchenTable>();
        Make<KitchenWindow>();
        Make<BathroomWall>();
        Make<BathroomGround>();
        Make<BathroomCarpet>();
        Make<BathroomMirror>();
        Make<BathroomTowel>();
        Make<RoomWall>();
        Make<RoomBed>();
        Make<RoomLamp>();
        Make<RoomPillow>();
        Make<RoomShelf>();
    }
}
