// The _Main scene's set-up, pet care: the pet, its animations, food, washing, teeth, sleep, tutorial and daily bonus.
using UnityEngine;

public static partial class Scenes
{
    static void MainCare()
    {
        Make<AnimationManager>();
        Make<BonusManager>();
        Make<Food>();
        Make<DragEat>();
        Make<TriggerEat>();
        Make<TriggerSponge>();
        Make<TriggerBubbleBath>();
        Make<TriggerShower>();
        Make<TriggerTools>();
        Make<TriggerBubbleTeeth>();
        Make<TriggerWash>();
        Make<IntroManager>();
        Make<Lamp>();
        Make<TutoManager>();
    }
}
