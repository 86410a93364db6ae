/*
 * Plays the pet's voice clips on two AudioSources: intro for the birth sequence and character for
 * everything else. Each play is skipped while its source is inactive or disabled. Looping sounds
 * (birth idle, sleeping, caressing) reschedule themselves with Invoke after one clip length, and
 * CancelInvoke in BirthIdleStop, WakeUp, CaresseStop or ShowerEnd stops them. Other scripts reach
 * the instance through the static voice set in Awake, and random clips are picked with the index
 * AnimationManager.random.
 */
using UnityEngine;

public class VoiceManager : MonoBehaviour
{
    public VoiceManager voiceGO;
    public static VoiceManager voice;

    public AudioSource character;
    public AudioSource intro;

    public static string idleNameCharacter;

    public AudioClip birthClip;
    public AudioClip birthIdleClip;
    public AudioClip sleepingClip;

    public AudioClip[] sleepClip;
    public AudioClip[] hungryClip;
    public AudioClip awakeClip;
    public AudioClip eatClip;
    public AudioClip potionClip;
    public AudioClip fullClip;

    public AudioClip showerEndClip;
    public AudioClip footClip;
    public AudioClip bodyClip;
    public AudioClip[] headClip;
    public AudioClip caresseClip;

    public AudioClip babyOrGrowClip;
    public AudioClip teethClip;

    private void Awake()
    {
        voice = voiceGO;
    }

    /// <summary>
    /// Plays the birth clip once, then starts the idle loop when that clip has ended.
    /// </summary>
    public void Birth()
    {
        if (intro.isActiveAndEnabled == true)
        {
            intro.clip = birthClip;
            intro.Play();
            Invoke("BirthIdle", birthClip.length);
        }
    }

    /// <summary>
    /// Replays the idle clip back to back until BirthIdleStop cancels the pending call. Disabling
    /// the intro source also ends the loop, because then nothing is rescheduled.
    /// </summary>
    public void BirthIdle()
    {
        if (intro.isActiveAndEnabled == true)
        {
            intro.clip = birthIdleClip;
            intro.Play();
            Invoke("BirthIdle", birthIdleClip.length);
        }
    }

    /// <summary>
    /// Cancels only the next repeat; a clip already playing runs to its end.
    /// </summary>
    public void BirthIdleStop()
    {
        CancelInvoke("BirthIdle");
    }

    public void IsSleeping()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = sleepingClip;
            character.Play();
            Invoke("IsSleeping", sleepingClip.length);
        }
    }
    /// <summary>
    /// AnimationManager.random must be a valid index into sleepClip; the same holds for hungryClip
    /// and headClip below.
    /// </summary>
    public void Sleep()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = sleepClip[AnimationManager.random];
            character.Play();
        }
    }

    /// <summary>
    /// Needs at least two sleep clips. When clip 1 ends, the IsSleeping loop takes over until
    /// WakeUp.
    /// </summary>
    public void SleepEntry()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = sleepClip[1];
            character.Play();
            Invoke("IsSleeping", sleepClip[1].length);
        }
    }

    public void Hungry()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = hungryClip[AnimationManager.random];
            character.Play();
        }
    }

    public void WakeUp()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = awakeClip;
            character.Play();
            // The cancel sits inside the active check, so the sleeping loop stops only if the
            // source is active at this point.
            CancelInvoke("IsSleeping");
        }
    }

    public void Eat()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = eatClip;
            character.Play();
        }
    }

    public void Potion()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = potionClip;
            character.Play();
        }
    }

    public void Full()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = fullClip;
            character.Play();
        }
    }

    public void ShowerEnd()
    {
        if (character.isActiveAndEnabled == true)
        {
            // Ends a running caress loop before the shower-end clip replaces its sound.
            CancelInvoke("Caresse");
            character.clip = showerEndClip;
            character.Play();
        }
    }

    /// <summary>
    /// Each repetition can add joy: while BarManager.joyNow is below 0.75, it sets addJoy to 0.05
    /// and calls BarJoy. For example, 0.70 triggers this and 0.75 does not. The loop repeats until
    /// CaresseStop or ShowerEnd.
    /// </summary>
    public void Caresse()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = caresseClip;
            character.Play();
            if (BarManager.joyNow < 0.75f)
            {
                BarManager.addJoy = 0.05f;
                CharacterManager.bar.BarJoy();
            }
            Invoke("Caresse", caresseClip.length);
        }
    }

    public void CaresseStop()
    {
        CancelInvoke("Caresse");
    }

    public void Head()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = headClip[AnimationManager.random];
            character.Play();
        }
    }

    public void Hip()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = bodyClip;
            character.Play();
        }
    }

    public void Foot()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = footClip;
            character.Play();
        }
    }

    public void Teeth()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = teethClip;
            character.Play();
        }
    }

    public void BabyOrGrow()
    {
        if (character.isActiveAndEnabled == true)
        {
            character.clip = babyOrGrowClip;
            character.Play();
        }
    }
}
