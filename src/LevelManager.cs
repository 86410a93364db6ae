/*
 * Tracks the player's level and progress, saved in PlayerPrefs as "Level" and "BarLevel". LevelUp
 * and BarLevel add points from sleeping or playing, scaled by a saved boost percent. Update fills
 * the bar toward levelToReach and raises the level once progress passes the next levelStep
 * threshold. A level-up runs BabyOrGrow on birthday levels, then NewLevel, which pays coins, banks
 * birthday diamonds, saves the level and opens the level menu. Through PetAnimation and ShowBonus,
 * it then spawns the LevelBonus card from Resources. Static fields share this state with
 * LevelBonus and other screens.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	
	public UISprite		color;
	public UIProgressBar fill;
	
	/// <summary>
	/// Fraction of the current step already earned, minus 0.05; Update fills the bar toward it.
	/// </summary>
	public static float levelToReach;
	
	public GameObject 	petParent;
	
	public GameObject 	levelMenuGO;
	/// <summary>
	/// These static copies of inspector fields are set in Awake so that static methods and
	/// LevelBonus can reach them; they stay null until Awake runs.
	/// </summary>
	public static GameObject levelMenu = null;
	
	public static int 	addLevel 		= 0;
	public static int 	levelProgress;

	public static int	currentLevel;

	public static float boost;

	public UIButton 	levelButton;

	public UILabel[] 	levelLabel;
	public UILabel 		boostLabelTutorial;
	public UILabel[] 	boostLabelGO;
	public static UILabel[] boostLabel;
	
	private int 		levelBonusDiamond;
	
	public UILabel 		diamondsLabel;
	
	public UICenterOnChild centerChild;

	public UICenterOnClick[] center;
	private int centerIndex;

	public Animation[] 	levelMenuAnimation;
	/// <summary>
	/// Holds cumulative thresholds: level n spans levelStep[n-1] to levelStep[n]. currentLevel must
	/// therefore be at least 1 and below levelStep.Length.
	/// </summary>
	public int[]		levelStep;
	public Animation 	petAnimation;
	public Animation 	giftAnimation;
	
	public GameObject	parent;
	
	public GameObject 	avoidDoubleClick;
	
	private bool 		isLevelProgress;
	
	private bool		isCenter;
	
	public static bool 	isLevelUp;

	public static bool 	IslevelUpForAds;

	public static bool 	isWaitingLevelUp;
	
	void Awake() {
		levelMenu 		= levelMenuGO;
		boostLabel		= boostLabelGO;
		levelBonusDiamond = PlayerPrefs.GetInt("Level_Diamonds_Bonus");
		currentLevel 	= PlayerPrefs.GetInt("Level");
		levelProgress 	= PlayerPrefs.GetInt("BarLevel");
		
		for (int i = 0; i < levelLabel.Length; i++) {
			levelLabel[i].text = currentLevel.ToString();
		}
		
		// With levelStep[2]=50, levelStep[3]=120 and progress 85, this gives 35/70 = 0.5, then
		// 0.45. Init and Update use the same formula.
		levelToReach = (Mathf.Abs(levelProgress - levelStep[currentLevel - 1])) / ((float)(levelStep[currentLevel] - levelStep[currentLevel - 1]));

		levelToReach = levelToReach - 0.05f;

		// Progress already past the next threshold at launch means a level-up is pending; Update
		// performs it once the bar fills.
		if(levelProgress > levelStep[currentLevel]) {
			isWaitingLevelUp = true;
		}
	}
	
	void Start () {
	
		// onCenter reports the centered level item; its name becomes centerIndex, which ShowBonus
		// uses to pick the card prefab.
		centerChild.onCenter = GetCenterIndex;
		
		Init();
	}
	
	void Init() {
		// A nonzero saved bonus means an unopened birthday gift; its animation plays at ten times
		// normal speed.
		if(levelBonusDiamond != 0) {
			diamondsLabel.text = levelBonusDiamond.ToString();
			giftAnimation["Gift_Birthday"].speed = 10f;
			ActiveAnimation.Play(giftAnimation, "Gift_Birthday", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
		}
		
		for (int i = 0; i < levelLabel.Length; i++) {
			levelLabel[i].text = currentLevel.ToString();
		}
		
		levelToReach = (Mathf.Abs(levelProgress - levelStep[currentLevel - 1])) / ((float)(levelStep[currentLevel] - levelStep[currentLevel - 1]));

		levelToReach = levelToReach - 0.05f;
		
		// Levels 1 and 2 start the bar at 0.9. Later levels start 0.1 below the target, so Update
		// animates the last stretch; Clamp turns a negative start into 0.
		if(currentLevel > 2) {
			fill.value = Mathf.Clamp((levelToReach - 0.1f), 0, 1);
		}
		else {
			fill.value = 0.9f;
		}
		
		// Plays the animation of each level item from index 1 up to the current level.
		for(int i = 1; i < center.Length; i++) {
			if(i <= currentLevel) {
				levelMenuAnimation[i].Play();
			}
		}
		
		petParent.transform.parent = levelMenuAnimation[currentLevel].transform.parent;
		petParent.transform.localPosition = Vector3.zero;

		GetBoostValue();
	}
	
	void Update() {
		// The fill grows by 0.2 per second. The target is recomputed each frame because BarLevel
		// may have set it to 1 only to start this loop.
		if(fill.value < levelToReach) {

			isLevelProgress = true;
			levelToReach = (Mathf.Abs(levelProgress - levelStep[currentLevel - 1])) / ((float)(levelStep[currentLevel] - levelStep[currentLevel - 1])) - 0.05f;
			fill.value += Time.deltaTime * 0.2f;

			// The bar can pass 0.95 only when the target does, which requires progress above the
			// threshold. For example, 130 against steps 50 and 120 gives 80/70 − 0.05 ≈ 1.09.
			if(levelProgress > levelStep[currentLevel] && fill.value > 0.95f) {
				currentLevel += 1;
				fill.value = 0;
				
				Loader.FadeOut();

				isWaitingLevelUp = false;
				
				NGUITools.SetActive(avoidDoubleClick, true);
				
				IDManager.HideStaticBanner();

				// Tells the next LevelBonus card to play its reveal animations.
				isLevelUp = true;
				
				// Uses the same birthday rule as LevelBonus. BabyOrGrow shows the growth scene and
				// calls NewLevel four seconds later; other levels call NewLevel directly.
				if (currentLevel % 5 == 0 && currentLevel < 90) {
					BabyOrGrow();
				}
				else {
					NewLevel();
				}
			}
		}
		else if (isLevelProgress) {
			// Once the fill has caught up, the sprite is made opaque again and pulsing stops.
			if(color.color.a != 1) {
				color.color = new Color(0, 0.95f, 1, 1);
				isLevelProgress = false;
			}
		}
		
		if(isLevelProgress) {
			// PingPong runs to 1.5 while Lerp clamps at 1, so the sprite stays fully transparent
			// for part of each cycle.
			color.color = Color.Lerp(new Color(0, 0.95f, 1, 1), new Color(0, 0.95f, 1, 0), Mathf.PingPong(Time.time * 20, 1.5f));
		}
	}
	
	/// <summary>
	/// Sleeping turns energy gained into 50 points per unit; playing turns joy gained into 25.
	/// Gains above 25 or 5 points also increment the "sleeper" or "gamer" counter. If neither state
	/// is set, nothing is added.
	/// </summary>
	public static void LevelUp() {
		
		if(BarManager.isSleeping) {
			
			if(BarManager.energyNow > BarManager.energyDiff) {
				addLevel = (int) ((BarManager.energyNow - BarManager.energyDiff) * 50);
			}
			
			if(addLevel > 25) {
				PlayerPrefs.SetInt("sleeper", PlayerPrefs.GetInt("sleeper") + 1);
			}
			
			BarLevel();
		}
		
		if(BarManager.isPlaying) {
			
			if(BarManager.joyNow > BarManager.joyDiff) {
				addLevel = (int) ((BarManager.joyNow - BarManager.joyDiff) * 25);
			}
			
			if(addLevel > 5) {
				PlayerPrefs.SetInt("gamer", PlayerPrefs.GetInt("gamer") + 1);
			}
			
			BarLevel();

		}
	}
	
	public static void BarLevel() {
		// Adds the boost percent, rounded: 40 points with a boost of 12.5 save 40 + 5 = 45.
		PlayerPrefs.SetInt("BarLevel", levelProgress + addLevel + Mathf.RoundToInt(addLevel*(boost/100)));
		
		levelProgress = PlayerPrefs.GetInt("BarLevel");
		
		if(addLevel != 0) {
			// A target of 1 wakes Update, which then recomputes the true target and animates the
			// bar.
			levelToReach = 1;
			addLevel = 0;
		}
	}
	
	void GetCenterIndex (GameObject CenteredItem) {
		
		if (CenteredItem != null) {
			// Item names must be integers, or int.Parse throws.
			centerIndex = int.Parse(CenteredItem.name);
		}
	}

	public static void GetBoostValue() {
		boost = PlayerPrefs.GetFloat("Level_Boost");

		// boostLabel is assigned in Awake, so this static method needs a LevelManager whose Awake
		// has run.
		for(int i = 0; i < boostLabel.Length; i++) {
			boostLabel[i].text = boost.ToString("F1");
		}
	}
	
	public void LevelMenuTutorial() {
		boostLabelTutorial.text = boost.ToString("F1") + "%";
	}
	
	public void LevelMenu() {
		
		NGUITools.SetActive(petAnimation.gameObject, true);
		
		// ShowBonus does nothing while isCenter is true, which covers any call made during this
		// centering click.
		isCenter = true;
		
		center[currentLevel].SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		
		isCenter = false;
		
	}
	
	/*
	==========================================================================
	Baby and Grow for Birthday level
	==========================================================================
	*/
	
	void BabyOrGrow() {
		
		Sound.sound.BabyOrGrow();
		
		Loader.fade.enabled = true;
		
		Loader.FadeOut();

		Loader.levelUpParticle.Play();
		
		CharacterManager.characterManager.PetSleepShow();
		
		ActiveAnimation.Play(giftAnimation, "Gift_Birthday", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
		
		// Birthday levels from 30 up only show the scene and pay diamonds; growth stops at stage
		// 5.
		switch(currentLevel) {
		case 5:
			LevelBonus.Level_5_Grow();
			break;
		case 10:
			LevelBonus.Level_10_Grow();
			break;
		case 15:
			LevelBonus.Level_15_Grow();
			break;
		case 20:
			LevelBonus.Level_20_Grow();
			break;
		case 25:
			LevelBonus.Level_25_Grow();
			break;
		}
		
		// Menus and room backgrounds are hidden for the growth scene; NewLevel restores them four
		// seconds later.
		Invoke("NewLevel", 4.0f);

		NGUITools.SetActive(Loader.loader.menus, false);
		NGUITools.SetActive(Loader.loader.roomBG, false);
		NGUITools.SetActive(Loader.loader.kitchenBG, false);
		NGUITools.SetActive(Loader.loader.bathroomBG, false);
		
		Loader.loader.LevelUpGraphics();
		NGUITools.SetActive(Loader.loader.levelUpBG, true);

	}
	
	void NewLevel() {

		// Stickers are given only up to level 70.
		if(currentLevel <= 70) {
			Album.stickers.GiveSticker();
		}
		
		NGUITools.SetActive(Loader.loader.menus, true);
		
		// Restores only one room background, checked in the order kitchen, bathroom, room.
		if(Custom.isKitchenCreated) {
			NGUITools.SetActive(Loader.loader.kitchenBG, true);
		}
		else if(Custom.isBathroomCreated) {
			NGUITools.SetActive(Loader.loader.bathroomBG, true);
		}
		else if(Custom.isRoomCreated) {
			NGUITools.SetActive(Loader.loader.roomBG, true);
		}
		
		Loader.loader.LevelUpGraphicsDestroy();
		NGUITools.SetActive(Loader.loader.levelUpBG, false);

		Sound.sound.Level();
		
		// Pays 100 + 10 × level coins, such as 180 at level 8, matching the figure LevelBonus
		// shows.
		Loader.coinsAdd = 100 + (currentLevel * 10);
		Loader.CoinsImmediate();

		// Birthday diamonds pile up in the saved gift until OpenGift pays them; unopened gifts
		// from levels 5 and 10 hold 15.
		if(currentLevel % 5 == 0 && currentLevel < 90) {
			levelBonusDiamond = levelBonusDiamond + currentLevel;
			diamondsLabel.text = levelBonusDiamond.ToString();
		}
		
		PlayerPrefs.SetInt("Level_Diamonds_Bonus", levelBonusDiamond);

		NotifsManager.Init();
		
		Loader.fade.enabled = true;

		Loader.FadeOut();
		
		for (int i = 0; i < levelLabel.Length; i++) {
			levelLabel[i].text = currentLevel.ToString();
		}
		
		PlayerPrefs.SetInt("Level", currentLevel);
		
		// If the level button is visible, its click handlers open the menu. Otherwise the menu is
		// built and shown here, and LevelMenu centers the current level.
		if(levelButton.gameObject.activeInHierarchy) {
			EventDelegate.Execute(levelButton.onClick);
			levelButton.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
		else {
			Loader.loader.LevelGraphics();
			NGUITools.SetActive(levelMenu, true);
			LevelMenu();
		}

		// LevelBonus.Destroy reads this flag to choose between a rate prompt and an ad.
		IslevelUpForAds = true;

		// PetAnimation runs 1.5 s later and moves the pet from the previous level's item. It plays
		// the new level's animation, and ShowBonus follows one second after that.
		Invoke("PetAnimation", 1.5f);

	}
	
	void PetAnimation() {
		petParent.transform.parent = levelMenuAnimation[currentLevel - 1].transform.parent;
		petParent.transform.localPosition = Vector3.zero;
		
		levelMenuAnimation[currentLevel].Play();
		
		petAnimation.Play();
		
		Loader.fade.enabled = false;
		
		Invoke("ShowBonus", 1.0f);
		
	}
	
	public void ShowBonus() {
		
		if (!isCenter) {
			NGUITools.SetActive(levelMenu, false);
			
			// Instantiates "Level/<centerIndex>" for indices 2 to 99. The clone's name, a number
			// plus "(Clone)", is what LevelBonus parses; other indices only close the menu.
			if(centerIndex <= 99 && centerIndex >= 2) {
				NGUITools.AddChild(parent, Resources.Load("Level/" + centerIndex) as GameObject);
			}
			
			// Re-enables the input that has been blocked since the level-up began.
			NGUITools.SetActive(avoidDoubleClick, false);
		}
	}
	
	public void OpenGift() {
		
		Sound.sound.Bonus();
		
		Loader.diamondsAdd = levelBonusDiamond;
		Loader.DiamondsImmediate();
		
		// Clearing the gift, saved and held, after the payout keeps the same diamonds from being
		// paid twice.
		levelBonusDiamond = 0;
		PlayerPrefs.SetInt("Level_Diamonds_Bonus", 0);
	}
	
	public void Back() {

	}

}
