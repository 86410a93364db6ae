/*
 * Runs the first-play tutorial, which is on when the saved Tuto key is 1. Start resets the bars
 * and level and hides the rooms and menus. The public methods then open one room at a time with
 * guiding arrows, each hiding the one before: OpenGiftBirth, OpenKitchen four seconds later,
 * OpenBath, OpenRoom and OpenHome. OpenHome schedules TutorialEnd, which restores every room and
 * menu, sets the bars to their play values and clears the Tuto key. LevelUp then shows the
 * notifications prompt answered by NotifsYes or NotifsNo.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutoManager : MonoBehaviour
{
	public static TutoManager tuto = null;
	public TutoManager tutoGO;
	public Animation bars;

	public GameObject intro;
	
	public GameObject notifsMenu;
	
	public GameObject[] menus;
	
	public GameObject living;
	public GameObject kitchen;
	public GameObject bathroom;
	public GameObject room;

	public GameObject skip;

	public GameObject arrowKitchen;
	public GameObject arrowFood;
	
	public GameObject arrowBathroom;
	public GameObject arrowSponge;
	public GameObject arrowShower;

	public GameObject arrowRoom;
	public GameObject arrowLamp;

	public BonusManager bonus;

	/// <summary>
	/// Static so other scripts, such as Lamp.CheckEnergy, can skip their normal behaviour during
	/// the tutorial.
	/// </summary>
	public static bool isTutoEnable;

	void Awake()
	{
		tuto = tutoGO;
		
		if (PlayerPrefs.GetInt("Tuto") == 1)
		{
			isTutoEnable = true;
		}
		else
		{
			isTutoEnable = false;
		}
	}

	void Start ()
    {
        if (isTutoEnable == true)
        {
            Loader.loader.IntroGraphics();
            NGUITools.SetActive(intro, true);

            VoiceManager.voice.Birth();

            NGUITools.SetActive(CharacterManager.characterManager.character, false);

            // During the tutorial the four bars start at 1, the level and level bar at 1, and
            // Dirt_Time at 0 before the dirt texture is redrawn.
            BarManager.foodNow = 1;
            BarManager.energyNow = 1;
            BarManager.lifeNow = 1;
            BarManager.joyNow = 1;
            PlayerPrefs.SetInt("Level", 1);
            PlayerPrefs.SetInt("BarLevel", 1);
            LevelManager.currentLevel = PlayerPrefs.GetInt("Level");
            LevelManager.levelProgress = PlayerPrefs.GetInt("BarLevel");
            PlayerPrefs.SetFloat("Dirt_Time", 0);
            CharacterManager.characterManager.DirtTexture();

            PlayerPrefs.SetInt("Banane", 1);

            NGUITools.SetActive(living, false);
            NGUITools.SetActive(kitchen, false);

            NGUITools.SetActive(bathroom, false);

            NGUITools.SetActive(room, false);

            for (int i = 0; i < menus.Length; i++)
            {
                NGUITools.SetActive(menus[i], false);
            }
        }
    }

	public void OpenGiftBirth()
	{
		Loader.loader.IntroGraphicsDestroy();
		NGUITools.SetActive(intro, false);

        Loader.loader.LevelUpGraphics();
        NGUITools.SetActive(Loader.loader.levelUpBG, true);

        VoiceManager.voice.BirthIdleStop();

		Sound.sound.BabyOrGrow();

		Loader.levelUpParticle.Play();

		NGUITools.SetActive(CharacterManager.characterManager.character.gameObject, true);

		AnimationManager.animationManager.Tall01();

		Loader.fade.enabled = true;
		Loader.FadeOut();
		// Invoke finds the method by name, so renaming OpenKitchen breaks this four-second step.
		Invoke("OpenKitchen", 4);
	}

	public void HideArrowKitchen()
	{
		NGUITools.SetActive(arrowKitchen, false);
	}

	public void HideArrowBathroom() 
	{
		// Only while the tutorial runs does this set isDirt and redraw the dirt texture.
		if (isTutoEnable == true)
		{
			DirtManager.isDirt = true;
			CharacterManager.characterManager.DirtTexture();
		}
        NGUITools.SetActive(arrowBathroom, false);
	}

	public void HideArrowRoom()
	{
		NGUITools.SetActive(arrowRoom, false);
	}

	void OpenKitchen()
	{
		Loader.FadeOut();

        Loader.loader.LevelUpGraphicsDestroy();
        NGUITools.SetActive(Loader.loader.levelUpBG, false);

        Sound.sound.SpecialOffer();

        Loader.levelUpParticle.Stop();

        // Queues 0.5 in BarManager.substractFood ahead of the BarFood call, and OpenRoom does the
        // same for energy with 1.
        BarManager.substractFood = 0.5f;
        CharacterManager.bar.BarFood();

        NGUITools.SetActive(kitchen, true);
        NGUITools.SetActive(arrowKitchen, true);
        NGUITools.SetActive(arrowFood, true);

        ActiveAnimation.Play(bars, AnimationOrTween.Direction.Reverse);

        NGUITools.SetActive(skip, true);
    }

	public void OpenBath()
	{
		NGUITools.SetActive(kitchen, false);

        NGUITools.SetActive(bathroom, true);
        NGUITools.SetActive(arrowSponge, true);

        NGUITools.SetActive(arrowKitchen, false);
        NGUITools.SetActive(arrowBathroom, true);
    }

	public void OpenRoom()
	{
		BarManager.substractEnergy = 1f;
		CharacterManager.bar.BarEnergy();

		NGUITools.SetActive(bathroom, false);

        NGUITools.SetActive(room, true);
        NGUITools.SetActive(arrowLamp, true);

        NGUITools.SetActive(arrowBathroom, false);
        NGUITools.SetActive(arrowRoom, true);
    }

	public void OpenHome()
	{
		// The IsInvoking guard makes taps during the one-second wait do nothing, so energy is
		// added and TutorialEnd is scheduled only once.
		if (IsInvoking("TutorialEnd") == false)
		{
			NGUITools.SetActive(arrowLamp, true);

            Sound.sound.IAPPurchase();

            Loader.fade.enabled = true;
			Loader.FadeIn();

            BarManager.addEnergy = 1;
            CharacterManager.bar.BarEnergy();
            Invoke("TutorialEnd", 1);
        }
	}

	public void TutorialEnd()
	{
        // Clearing Tuto and isTutoEnable first keeps the tutorial from running again on the next
        // Awake.
        PlayerPrefs.SetInt("Tuto", 0);
        TutoManager.isTutoEnable = false;

        Loader.FadeOut();

        // The play values are food 0.5 and the other three bars 0.75, with the character set clean
        // before the Bar methods run.
        BarManager.foodNow = 0.5f;
        BarManager.energyNow = 0.75f;
        BarManager.lifeNow = 0.75f;
        BarManager.joyNow = 0.75f;
        PlayerPrefs.SetFloat("Dirt_Time", 0);
        DirtManager.isDirt = false;
        CharacterManager.characterManager.DirtTexture();

        
        PlayerPrefs.SetInt("Fraise", 1);

        CharacterManager.bar.BarFood();
        CharacterManager.bar.BarLife();
        CharacterManager.bar.BarJoy();
        CharacterManager.bar.BarEnergy();

        NGUITools.SetActive(living, true);
        NGUITools.SetActive(kitchen, true);
        NGUITools.SetActive(bathroom, true);
        NGUITools.SetActive(room, true);

        for (int i = 0; i < menus.Length; i++)
        {
            NGUITools.SetActive(menus[i], true);
        }

        NGUITools.SetActive(skip, false);

        NGUITools.SetActive(arrowKitchen, false);
        NGUITools.SetActive(arrowFood, false);

        NGUITools.SetActive(arrowBathroom, false);
        NGUITools.SetActive(arrowSponge, false);

        NGUITools.SetActive(arrowRoom, false);
        NGUITools.SetActive(arrowLamp, false);

        // The level gain is split in two: 80 here and 20 more in LevelUp half a second later, 100
        // in all.
        LevelManager.addLevel = 80;
        LevelManager.BarLevel();
        Invoke("LevelUp", 0.5f);
    }

	void LevelUp()
	{
		Controller.Notifs();
		NGUITools.SetActive(notifsMenu, true);

		LevelManager.addLevel = 20;
		LevelManager.BarLevel();

        TimeCompare.newDay = true;
        bonus.Start();
    }

	/// <summary>
	/// Both answers close the prompt and save Notifications as 1 or 0.
	/// </summary>
	public void NotifsYes()
	{
		NGUITools.SetActive(notifsMenu, false);

		PlayerPrefs.SetInt("Notifications", 1);
	}

	public void NotifsNo()
	{
		NGUITools.SetActive(notifsMenu, false);

		PlayerPrefs.SetInt("Notifications", 0);
	}
}
