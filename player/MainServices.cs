// The _Main scene's set-up, shop, ads, game services, options and rating, and the age rule.
using UnityEngine;

public static partial class Scenes
{
    static void MainServices()
    {
        Make<IDManager>();
        var options = Make<OptionManager>();
        options.soundButton = Many(2, i => Make<UIToggle>(i == 0 ? "Toggle - Mute" : "Toggle - Sound", options.gameObject));
        Make<RateManager>();
        Make<AgeManager>();
    }
}
