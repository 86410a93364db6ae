/*
 * Sets up a visitor at start. Init randomizes the bars, applies a dirt texture based on life, and
 * shows either the character or the onomatopee object depending on whether the visitor is asleep.
 * The three sleep methods swap these two objects, and each acts only while
 * VisitorBarManager.isSleeping is true.
 */
using UnityEngine;

public class VisitorCharacterManager : MonoBehaviour {
    public GameObject character;

    public VisitorBarManager barGO;
    public static VisitorBarManager bar;

    public SkinnedMeshRenderer skin;
    public SkinnedMeshRenderer eyes;
    public GameObject onomatopee;

    public VisitorCharacterManager characterManagerGO;
    public static VisitorCharacterManager characterManager;

    public VisitorCustom custom;

    /// <summary>
    /// Static references are set here so that Init, run from Start, can reach bar.
    /// </summary>
    void Awake()
    {
        characterManager = characterManagerGO;
        bar = barGO;
    }

    // Use this for initialization
    void Start () {
        Init();
	}

    public void Init ()
    {
        // Must come first because DirtTexture and the sleep check read the values that bar.Init
        // rolls.
        bar.Init();
        DirtTexture();
        NGUITools.SetActive(character, true);
        NGUITools.SetActive(onomatopee, false);

        if (VisitorBarManager.isSleeping)
        {
            NGUITools.SetActive(onomatopee, true);
            NGUITools.SetActive(character, false);
        }
    }

    /// <summary>
    /// Life of exactly 0 always gets dirt, life below 0.75 gets dirt one time in three
    /// (Random.Range(0,3) == 0), and higher life gets the Character/Null texture; only material
    /// slot 2 changes.
    /// </summary>
    public void DirtTexture ()
    {
        if (VisitorBarManager.lifeNow == 0)
        {
            skin.materials[2].mainTexture = Resources.Load("Character/Dirt/Dirt", typeof(Texture2D)) as Texture2D;
        }

        else if (VisitorBarManager.lifeNow < 0.75f)
        {
            if (Random.Range(0, 3) == 0)
            {
                skin.materials[2].mainTexture = Resources.Load("Character/Dirt/Dirt", typeof(Texture2D)) as Texture2D;
            }

            else
            {
                skin.materials[2].mainTexture = Resources.Load("Character/Null", typeof(Texture2D)) as Texture2D;
            }
        }

        else
        {
            skin.materials[2].mainTexture = Resources.Load("Character/Null", typeof(Texture2D)) as Texture2D;
        }
    }

    public void PetSleepHide ()
    {
        if (VisitorBarManager.isSleeping)
        {
            NGUITools.SetActive(onomatopee, true);
            NGUITools.SetActive(character, false);
        }
    }

    public void AwakeIfSleep ()
    {
        if (VisitorBarManager.isSleeping)
        {
            NGUITools.SetActive(onomatopee, false);
            NGUITools.SetActive(character, true);
        }
    }

    public void PetSleepShow ()
    {
        if (VisitorBarManager.isSleeping)
        {
            NGUITools.SetActive(onomatopee, false);
            // SleepEntry toggles, so it is called only while the animator is not already asleep;
            // calling it on a sleeping animator would wake it.
            if (!VisitorAnimationManager.isSleeping)
            {
                VisitorAnimationManager.animationManager.SleepEntry();
            }
            

            NGUITools.SetActive(character, true);
        }
    }
}
