// The _Main scene's set-up: the pet's home with its managers, menus and content.
using UnityEngine;

public static partial class Scenes
{
    static void MainHome()
    {
        Make<PlayerPrefsInit>();
        Make<TimeCompare>();
        if (Engine.Find<Controller>() == null) Make<Controller>();
        Make<Sound>();
        Make<VoiceManager>();

        var loader = Make<Loader>();
        loader.coinDisplayGO = new[] { Label("Label - Coins") };
        loader.diamondDisplayGO = new[] { Label("Label - Diamonds") };

        Make<CharacterManager>();
        Make<BarManager>();
        Make<DirtManager>();
        Make<Teeth>();

        var level = Make<LevelManager>();
        level.levelStep = Many(101, i => 100 * i);
        var centers = Make<UICenterOnChild>("Level - Grid");
        level.centerChild = centers;
        level.center = Many(101, i => Make<UICenterOnClick>(i.ToString(), centers.gameObject));
        level.levelMenuAnimation = Many(101, i => level.center[i].gameObject.AddComponent<Animation>());

        Make<Album>();
        Make<AnimationManager>();
        Make<BonusManager>();
        Make<ChallengeManager>();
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
        Make<Food>();
        Make<DragEat>();
        Make<TriggerEat>();
        Make<TriggerSponge>();
        Make<TriggerBubbleBath>();
        Make<TriggerShower>();
        Make<TriggerTools>();
        Make<TriggerBubbleTeeth>();
        Make<TriggerWash>();
        Make<Wheel>();
        Make<TriggerWheel>();
        Make<IDManager>();
        Make<IntroManager>();
        Make<Lamp>();
        Make<Market>();
        Make<MarketFruit>();
        Make<MarketVegetable>();
        Make<MarketDrink>();
        Make<MarketCandy>();
        Make<MarketDessert>();
        Make<MarketFastFood>();
        Make<MarketSpecial>();
        Make<MarketPotion>();
        Make<NotifsManager>();
        Make<OptionManager>();
        Make<PhotoManager>();
        Make<RateManager>();
        Make<TravelManager>();
        Make<TutoManager>();
        Make<AgeManager>();
    }
}
