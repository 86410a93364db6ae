/*
 * Drives the visitor character's Animator from game state. Init picks a growth stage from the
 * level and schedules periodic idle and random need animations, while public methods called from
 * elsewhere set triggers and floats for sleep, food, petting, shower, dressing, touches and gaze.
 * Entry methods set bool flags and exit methods clear them, and while any flag is set the random
 * animations are held back. Checks of animator layer 1 states keep those animations from cutting
 * into running clips. Most actions also fire a matching voice call, and a legacy Animation plays
 * room placement clips chosen by the growth stage.
 */
using UnityEngine;

public class VisitorAnimationManager : MonoBehaviour {

    /// <summary>
    /// Animator that receives every trigger and float set below, so its controller must define each
    /// parameter name used here.
    /// </summary>
    public Animator clip;

    /// <summary>
    /// Legacy Animation holding the placement clips played by Living, Kitchen, Bathroom and Room.
    /// </summary>
    public Animation placement;

    public SkinnedMeshRenderer fat;

    /// <summary>
    /// Sleep state as the animator sees it, static so other classes can test it; it is separate
    /// from VisitorBarManager.isSleeping and is toggled only by SleepAnimation and SleepEntry.
    /// </summary>
    public static bool isSleeping;

    /// <summary>
    /// Inspector reference that Awake copies into the static animationManager, so other classes
    /// reach this component through the static.
    /// </summary>
    public VisitorAnimationManager animationManagerGO;

    public static VisitorAnimationManager animationManager;

    /// <summary>
    /// RandomAnimation does nothing while this flag, isCaresse, isBath, isDressing or isSleeping is
    /// true.
    /// </summary>
    bool isExciting;

    bool isCaresse;

    /// <summary>
    /// Set by ShowerSpongeEnter only when awake, cleared by ShowerSpongeExit.
    /// </summary>
    bool isBath;

    public static bool isDressing;

    public Collider[] enableAnimation;

    /// <summary>
    /// Growth stage 1 to 5 set by Init, later used by Room to pick the placement clip.
    /// </summary>
    int grow;

    /// <summary>
    /// Last variant index rolled, shared statically and overwritten by every method here that rolls
    /// one.
    /// </summary>
    public static int random;

    string idleName;

    /// <summary>
    /// Runs before any Start, so the static reference is ready when Init and other components use
    /// it.
    /// </summary>
    void Awake()
    {
        animationManager = animationManagerGO;
    }

    // Use this for initialization
    void Start ()
    {
        Init();
	}

    void Init ()
    {
        // Bands of five levels: 1-5 give stage 1, 6-10 stage 2, 11-15 stage 3, 16-20 stage 4,
        // anything higher stage 5; level 12 sets grow and GROW to 3. currentLevel must already be
        // rolled by VisitorLevelManager.Awake.
        if (VisitorLevelManager.currentLevel <= 5)
        {
            grow = 1;
            animationManager.clip.SetFloat("GROW", 1);
        }

        else if (VisitorLevelManager.currentLevel > 5 && VisitorLevelManager.currentLevel <= 10)
        {
            grow = 2;
            animationManager.clip.SetFloat("GROW", 2);
        }

        else if (VisitorLevelManager.currentLevel > 10 && VisitorLevelManager.currentLevel <= 15)
        {
            grow = 3;
            animationManager.clip.SetFloat("GROW", 3);
        }

        else if (VisitorLevelManager.currentLevel > 15 && VisitorLevelManager.currentLevel <= 20)
        {
            grow = 4;
            animationManager.clip.SetFloat("GROW", 4);
        }

        else
        {
            grow = 5;
            animationManager.clip.SetFloat("GROW", 5);
        }

        // The methods are named by strings, so renaming either one silently stops these calls; the
        // idle blend refreshes at once and then every 5 seconds, and need animations start after 3
        // seconds and repeat every 10.
        InvokeRepeating("InitIdleAll", 0, 5);
        InvokeRepeating("RandomAnimation", 3, 10);
    }

    /// <summary>
    /// Energy below 0.35 wins over joy and gives IDLE 5; otherwise lower joy gives a higher value,
    /// so joy 0.4 gives 2 and joy 0.6 gives 1.
    /// </summary>
    public void InitIdleAll ()
    {
        if (VisitorBarManager.energyNow < 0.35f)
        {
            clip.SetFloat("IDLE", 5);
        }

        else if (VisitorBarManager.joyNow < 0.1f)
        {
            clip.SetFloat("IDLE", 3);
        }

        else if (VisitorBarManager.joyNow < 0.35f)
        {
            clip.SetFloat("IDLE", 3);
        }

        else if (VisitorBarManager.joyNow < 0.5f)
        {
            clip.SetFloat("IDLE", 2);
        }

        else
        {
            clip.SetFloat("IDLE", 1);
        }
    }

    /// <summary>
    /// Toggles sleep; falling asleep first clears any pending AWAKE trigger so it cannot pull the
    /// animator straight back out of SLEEP_IDLE.
    /// </summary>
    public void SleepAnimation ()
    {
        if (isSleeping)
        {
            isSleeping = false;
            clip.SetTrigger("AWAKE");
            VisitorVoiceManager.voice.WakeUp();
        }

        else
        {
            isSleeping = true;
            clip.ResetTrigger("AWAKE");
            clip.SetTrigger("SLEEP_IDLE");
            VisitorVoiceManager.voice.SleepEntry();
        }
    }

    /// <summary>
    /// Same toggle as SleepAnimation, but it enters through SLEEP_ENTRY and leaves AWAKE untouched;
    /// PetSleepShow calls it when showing a sleeping visitor.
    /// </summary>
    public void SleepEntry ()
    {
        if (isSleeping)
        {
            isSleeping = false;
            clip.SetTrigger("AWAKE");
            VisitorVoiceManager.voice.WakeUp();
        }

        else
        {
            isSleeping = true;
            clip.SetTrigger("SLEEP_ENTRY");
            VisitorVoiceManager.voice.IsSleeping();
        }
    }

    /// <summary>
    /// Skipped while any interaction flag is set or layer 1 is in one of the listed states, so a
    /// need animation never interrupts eating, showering, a potion, the bath finish or waking; low
    /// energy takes precedence over hunger.
    /// </summary>
    void RandomAnimation ()
    {
        if (!isSleeping && !isBath && !isCaresse && !isDressing && !isExciting)
        {
            if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.FOOD_FULL"))
            {
                if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.SHOWER"))
                {
                    if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.EAT"))
                    {
                        if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.FOOD_DISAPOINTED"))
                        {
                            if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.POTION"))
                            {
                                if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.BATH_FINISH"))
                                {
                                    if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.AWAKE"))
                                    {
                                        if (VisitorBarManager.energyNow < 0.5f)
                                        {
                                            // Integer Random.Range excludes its upper bound, so
                                            // the variant is 1 to 5.
                                            random = Random.Range(1, 6);
                                            clip.SetFloat("SLEEP", random);
                                            clip.SetTrigger("SLEEP_ANY_STATE");
                                            VisitorVoiceManager.voice.Sleep();
                                        }

                                        else if (VisitorBarManager.foodNow < 0.5f)
                                        {
                                            random = Random.Range(1, 6);
                                            clip.SetFloat("HUNGRY", random);
                                            clip.SetTrigger("HUNGRY_ANY_STATE");
                                            VisitorVoiceManager.voice.Hungry();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fires the check trigger that matches the sleep flag, letting the animator return to the
    /// sleeping or awake branch after a touch.
    /// </summary>
    void SleepCheck ()
    {
        if (isSleeping)
        {
            clip.SetTrigger("SLEEP_CHECK");
        }

        else
        {
            clip.SetTrigger("AWAKE_CHECK");
        }
    }

    public void Exciting ()
    {
        clip.SetTrigger("FOOD_EXCITING");
        isExciting = true;
    }

    /// <summary>
    /// isExciting stays set for one more second, until ExcitingExitDelay clears it.
    /// </summary>
    public void ExcitingEnd ()
    {
        Invoke("ExcitingExitDelay", 1);
    }

    /// <summary>
    /// If the excitement did not lead into eating or a potion on layer 1, the disappointed reaction
    /// plays.
    /// </summary>
    void ExcitingExitDelay ()
    {
        isExciting = false;

        if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.EAT"))
        {
            if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.POTION"))
            {
                clip.SetTrigger("FOOD_DISAPOINTED");
            }
        }


    }

    public void ShowerSpongeEnter ()
    {
        if (!isSleeping)
        {
            isBath = true;
            clip.SetTrigger("BATH_SPONGE");
        }
    }

    public void ShowerSpongeExit ()
    {
        isBath = false;
        clip.SetTrigger("BATH_SPONGE_EXIT");
    }

    /// <summary>
    /// CaresseDelay reads layer 1 a quarter second later, so states entered during that time also
    /// block the caress.
    /// </summary>
    public void CaresseEnter ()
    {
        Invoke("CaresseDelay", 0.25f);      
    }

    /// <summary>
    /// Starts a caress only when layer 1 is outside the head, body, eating, disappointed, potion
    /// and bath finish states; isCaresse is set only here.
    /// </summary>
    void CaresseDelay ()
    {
        if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.HEAD"))
        {
            if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.BODY"))
            {
                if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.EAT"))
                {
                    if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.FOOD_DISAPOINTED"))
                    {
                        if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.POTION"))
                        {
                            if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.BATH_FINISH"))
                            {
                                isCaresse = true;
                                clip.SetTrigger("CARESSE");
                                VisitorVoiceManager.voice.Caresse();
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Acts only if CaresseDelay accepted the caress, so an exit after a blocked enter stops no
    /// voice and fires no check trigger.
    /// </summary>
    public void CaresseExit ()
    {
        if (isCaresse)
        {
            isCaresse = false;
            VisitorVoiceManager.voice.CaresseStop();
            SleepCheck();
        }
    }

    public void Shower ()
    {
        if (!isSleeping)
        {
            // Variant 1 or 2 because the upper bound is excluded; SHOWER_EXIT is reset first so an
            // unconsumed exit trigger from an earlier shower cannot end this one at once.
            random = Random.Range(1, 3);
            clip.SetFloat("SHOWER", random);
            clip.ResetTrigger("SHOWER_EXIT");
            clip.SetTrigger("SHOWER_ANY_STATE");
            VisitorVoiceManager.voice.Caresse();
        }
    }

    public void ShowerExit ()
    {
        clip.SetTrigger("SHOWER_EXIT");
        VisitorVoiceManager.voice.ShowerEnd();
    }

    /// <summary>
    /// isDressing stays true, holding back RandomAnimation, until DressingExit is called.
    /// </summary>
    public void Purchase ()
    {
        if (!isSleeping)
        {
            isDressing = true;
            clip.SetTrigger("DRESSING");
        }
    }

    public void DressingExit ()
    {
        isDressing = false;
    }

    public void Head ()
    {
        // HEAD variant 1 to 4; the check trigger that follows returns the animator to the sleeping
        // or awake branch.
        random = Random.Range(1, 5);
        clip.SetFloat("HEAD", random);
        clip.SetTrigger("HEAD_ANY_STATE");
        SleepCheck();
        VisitorVoiceManager.voice.Head();
    }

    public void Hip ()
    {
        clip.SetTrigger("BODY");
        SleepCheck();
        VisitorVoiceManager.voice.Hip();
    }

    public void FootLeft()
    {
        clip.SetTrigger("FOOT_RIGHT");
        SleepCheck();
        VisitorVoiceManager.voice.Foot();
    }

    public void FootRight()
    {
        clip.SetTrigger("FOOT_LEFT");
        SleepCheck();
        VisitorVoiceManager.voice.Foot();
    }

    public void TeethFinish ()
    {
        if (!isSleeping)
        {
            clip.SetTrigger("TEETH_FINISH");
        }
    }

    /// <summary>
    /// LOOK_AT codes: 1 to 3 are the upper row from left to right, 4 and 5 are left and right, 6 to
    /// 8 the lower row, and LookAtExit sets 0.
    /// </summary>
    public void LookAtUpLeft ()
    {
        if (!isSleeping)
        {
            clip.SetFloat("LOOK_AT", 1);
            clip.SetTrigger("LOOK_AT_ANY_STATE");
        }
    }

    public void LookAtUp ()
    {
        if (!isSleeping)
        {
            clip.SetFloat("LOOK_AT", 2);
            clip.SetTrigger("LOOK_AT_ANY_STATE");
        }
    }

    public void LookAtUpRight ()
    {
        if (!isSleeping)
        {
            clip.SetFloat("LOOK_AT", 3);
            clip.SetTrigger("LOOK_AT_ANY_STATE");
        }
    }

    public void LookAtLeft ()
    {
        if (!isSleeping)
        {
            clip.SetFloat("LOOK_AT", 4);
            clip.SetTrigger("LOOK_AT_ANY_STATE");
        }
    }

    public void LookAtRight ()
    {
        if (!isSleeping)
        {
            clip.SetFloat("LOOK_AT", 5);
            clip.SetTrigger("LOOK_AT_ANY_STATE");
        }
    }

    public void LookAtDownLeft ()
    {
        if (!isSleeping)
        {
            clip.SetFloat("LOOK_AT", 6);
            clip.SetTrigger("LOOK_AT_ANY_STATE");
        }
    }

    public void LookAtDown ()
    {
        if (!isSleeping)
        {
            clip.SetFloat("LOOK_AT", 7);
            clip.SetTrigger("LOOK_AT_ANY_STATE");
        }
    }

    public void LookAtDownRight ()
    {
        if (!isSleeping)
        {
            clip.SetFloat("LOOK_AT", 8);
            clip.SetTrigger("LOOK_AT_ANY_STATE");
        }
    }

    public void LookAtExit ()
    {
        clip.SetFloat("LOOK_AT", 0);
        clip.SetTrigger("LOOK_AT_EXIT");
    }

    /// <summary>
    /// enableAnimation must be assigned in the inspector; an empty array changes nothing.
    /// </summary>
    public void DisableAnimationCollider ()
    {
        for (int i = 0; i < enableAnimation.Length; i++)
        {
            enableAnimation[i].enabled = false;
        }
    }

    public void EnableAnimationCollider()
    {
        for (int i = 0; i < enableAnimation.Length; i++)
        {
            enableAnimation[i].enabled = true;
        }
    }

    /// <summary>
    /// Above a food value of 1 the blend shape at index 86 gets foodNow * 100 - 60, so 1.2 gives 60
    /// and 1.05 gives 45; at 1 or below it gets 0.
    /// </summary>
    public void Fat()
    {
        if (VisitorBarManager.foodNow > 1)
        {
            fat.SetBlendShapeWeight(86, (VisitorBarManager.foodNow * 100) - 60);
        }

        else
        {
            fat.SetBlendShapeWeight(86, 0);
        }
    }

    public void Living ()
    {
        ActiveAnimation.Play (placement, "Living", AnimationOrTween.Direction.Forward);
    }

    public void Kitchen()
    {
        ActiveAnimation.Play(placement, "Kitchen", AnimationOrTween.Direction.Forward);
    }

    public void Bathroom()
    {
        ActiveAnimation.Play(placement, "Bathroom", AnimationOrTween.Direction.Forward);
    }

    /// <summary>
    /// Plays Room1 to Room5 from the stage set by Init; a stage with no matching case plays
    /// nothing.
    /// </summary>
    public void Room()
    {
        switch (grow)
        {
            case 1:
                ActiveAnimation.Play(placement, "Room1", AnimationOrTween.Direction.Forward);
                break;

            case 2:
                ActiveAnimation.Play(placement, "Room2", AnimationOrTween.Direction.Forward);
                break;

            case 3:
                ActiveAnimation.Play(placement, "Room3", AnimationOrTween.Direction.Forward);
                break;

            case 4:
                ActiveAnimation.Play(placement, "Room4", AnimationOrTween.Direction.Forward);
                break;

            case 5:
                ActiveAnimation.Play(placement, "Room5", AnimationOrTween.Direction.Forward);
                break;

            case 6:
                ActiveAnimation.Play(placement, "Room6", AnimationOrTween.Direction.Forward);
                break;
        }
    }
}
