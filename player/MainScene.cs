// The _Main scene's set-up: the pet's home with its managers, menus and content.
// Each area of the home has its part in a file of its own (MainServices, MainCare, MainCustom, MainShop).
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Builds _Main in an order that the later parts rely on. MainServices, MainCare, MainCustom
    /// and MainShop use Engine.Find to look up the managers and the Loader made here.
    /// </summary>
    static void MainHome()
    {
        Make<PlayerPrefsInit>();
        Make<TimeCompare>();
        // A Controller is made only when Find returns none, so this line adds at most one.
        if (Engine.Find<Controller>() == null) Make<Controller>();
        Make<Sound>().bubble = Clips("Bubble", 3);
        var voice = Make<VoiceManager>();
        voice.sleepClip = Clips("Sleep", 6);
        voice.hungryClip = Clips("Hungry", 6);
        voice.headClip = Clips("Head", 6);

        var loader = Make<Loader>();
        loader.coinDisplayGO = new[] { Label("Label - Coins") };
        loader.diamondDisplayGO = new[] { Label("Label - Diamonds") };

        Make<CharacterManager>();
        var bars = Make<BarManager>();
        bars.foodSpeed = 36000f;
        bars.joySpeed = 43200f;
        bars.energySpeed = 57600f;
        bars.lifeSpeed = 57600f;
        bars.joyUp_Speed = 600f;
        bars.energyUp_Speed = 3600f;
        bars.lifeUp_Speed = 3600f;
        Make<DirtManager>();
        Make<Teeth>();

        var level = Make<LevelManager>();
        // levelStep[i] is 100 × i for levels 0 to 100; entry 5 holds 500.
        level.levelStep = Many(101, i => 100 * i);
        level.levelLabel = new[] { Label("Label - Level") };
        loader.levelCurrentLabelGO = level.levelLabel[0];
        var centers = Make<UICenterOnChild>("Level - Grid");
        level.centerChild = centers;
        // Makes 101 click targets, named "0" to "100", under the grid; each gets an animation at
        // the same index in levelMenuAnimation.
        level.center = Many(101, i => Make<UICenterOnClick>(i.ToString(), centers.gameObject));
        level.levelMenuAnimation = Many(101, i => level.center[i].gameObject.AddComponent<Animation>());


        // MainCare must come before MainCustom, because MainCustom finds the AnimationManager that
        // MainCare makes.
        MainServices();
        MainCare();
        MainCustom();
        MainShop();
    }
}
