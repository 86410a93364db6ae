/*
 * Shows the reward card for one level. The GameObject name, with "(Clone)" removed, gives the
 * level number. That number picks a diamond or coin reward label, plus a locked overlay when the
 * level is beyond LevelManager.currentLevel. Right after a level-up, Start clears
 * LevelManager.isLevelUp and staggers up to five reveal animations with sounds. Each button
 * handler stores a selection string in Loader.buttonNameInvoked, opens a screen through Loader,
 * then runs Destroy, which may show a tutorial, rate prompt or ad, frees level graphics and
 * removes the card. The static Level_N_Grow methods save a growth stage and play its animation for
 * LevelManager.
 */
using UnityEngine;

public class LevelBonus : MonoBehaviour {
	
	/// <summary>
	/// Static, so all cards share it: the last card whose Start ran sets the level that Destroy
	/// checks for rate prompts and ads.
	/// </summary>
	public static int currentLevel; 
	
	public UILabel bonus;
	public GameObject coin;
	public GameObject diamond;
	public GameObject locked;
	
	/// <summary>
	/// Start reads indices 0 to 4, so the array needs at least five slots; a null slot skips its
	/// animation.
	/// </summary>
	public Animation[] bonusAnimation;
	
	void Start() {

		// Only the first card created after a level-up sees the flag, because it is cleared at
		// once.
		if(LevelManager.isLevelUp) {

			LevelManager.isLevelUp = false;

			if(bonusAnimation[0] != null) {
				// Scale zero hides each item until its delayed BonusN method plays it; delays of
				// 0, 0.2, 0.4, 0.5 and 0.7 seconds reveal them one after another.
				bonusAnimation[0].transform.localScale = Vector3.zero;
				Invoke("Bonus0", 0f);
			}

			if(bonusAnimation[1] != null) {
				bonusAnimation[1].transform.localScale = Vector3.zero;
				Invoke("Bonus1", 0.2f);
			}

			if(bonusAnimation[2] != null) {
				bonusAnimation[2].transform.localScale = Vector3.zero;
				Invoke("Bonus2", 0.4f);
			}

			if(bonusAnimation[3] != null) {
				bonusAnimation[3].transform.localScale = Vector3.zero;
				Invoke("Bonus3", 0.5f);
			}

			if(bonusAnimation[4] != null) {
				bonusAnimation[4].transform.localScale = Vector3.zero;
				Invoke("Bonus4", 0.7f);
			}

		}

		// The name must be an integer, optionally followed by "(Clone)", such as "15(Clone)"; any
		// other name makes int.Parse throw.
		currentLevel = int.Parse(name.Replace("(Clone)", string.Empty));

		if (currentLevel > LevelManager.currentLevel) {
			NGUITools.SetActive(locked, true);
		}
		
		// Every fifth level below 90 pays diamonds equal to the level, so level 15 shows "+15".
		// Other levels show coins of 100 + 10 × level, so level 7 shows "+170", the same amount
		// LevelManager.NewLevel pays.
		if(currentLevel % 5 == 0 && currentLevel < 90) {
			NGUITools.SetActive(diamond, true);
			bonus.text = "+" + currentLevel.ToString();
		}
		else {
			NGUITools.SetActive(coin, true);
			bonus.text = "+" + (100 + (currentLevel * 10)).ToString();
		}
	}

	/// <summary>
	/// Each BonusN plays one bonusAnimation entry and the bonus sound; they are reached only
	/// through Invoke by name in Start, so renaming one breaks its reveal.
	/// </summary>
	void Bonus0() {
		bonusAnimation[0].Play();
		Sound.sound.Bonus();
	}
	
	void Bonus1() {
		bonusAnimation[1].Play();
		Sound.sound.Bonus();
	}

	void Bonus2() {
		bonusAnimation[2].Play();
		Sound.sound.Bonus();
	}
	
	void Bonus3() {
		bonusAnimation[3].Play();
		Sound.sound.Bonus();
	}

	void Bonus4() {
		bonusAnimation[4].Play();
		Sound.sound.Bonus();
	}
	
	/// <summary>
	/// The level menu is reactivated before Destroy, so Destroy sees it active and keeps the level
	/// graphics loaded.
	/// </summary>
	public void Quit() {
		NGUITools.SetActive(LevelManager.levelMenu, true);

		Destroy();
	}

	void Destroy() {

		// The card for level 2, while the player is at level 2, calls Controller.ShowTutoIAP
		// instead of any rate prompt or ad.
		if(LevelManager.currentLevel == 2 && name == "2(Clone)") {
			Controller.ShowTutoIAP();

		}
		else {
			// LevelManager.NewLevel sets this flag. When "Rate" is 1 and the level is at least 4,
			// a rate prompt shows and the flag stays set. Otherwise, from level 3, an ad shows and
			// the flag is cleared, so one ad follows each level-up.
			if(LevelManager.IslevelUpForAds) {

				if (PlayerPrefs.GetInt("Rate") == 1 && currentLevel >= 4) {
					RateManager.RatePrompt();
				}
				else if(currentLevel >= 3) {
					IDManager.ShowAdsImmediate();
					LevelManager.IslevelUpForAds = false;
				}
			}
		}

		// When the card closes into another screen, the menu is inactive, so level graphics and
		// unused assets are released; the Quit path keeps them.
		if(!LevelManager.levelMenu.activeSelf) {
			Loader.loader.LevelGraphicsDestroy ();
			Resources.UnloadUnusedAssets();
		}

		NGUITools.Destroy(gameObject);
	}
	
	/*
	==========================================================================
	Wardrobe Select
	==========================================================================
	*/
	
	public void Skin() {
		// Every selection handler sets the string before calling Loader's open method, so it is
		// already in place while that screen opens, and then removes this card.
		Loader.buttonNameInvoked = "SkinSelect";
		Loader.loader.DressingOpen();
		Destroy();
	}
	
	public void Eye() {
		Loader.buttonNameInvoked  = "EyesSelect";
		Loader.loader.DressingOpen();
		Destroy();
	}
	
	public void Hat() {
		Loader.buttonNameInvoked  = "HatSelect";
		Loader.loader.DressingOpen();
		Destroy();
	}
	
	public void Cloth() {
		Loader.buttonNameInvoked  = "ClothSelect";
		Loader.loader.DressingOpen();
		Destroy();
	}
	
	public void Glasses() {
		Loader.buttonNameInvoked  = "GlassesSelect";
		Loader.loader.DressingOpen();
		Destroy();
	}
	
	/*
	==========================================================================
	Decoration Select
	==========================================================================
	*/
	
	public void LivingSky() {
		// The decoration handlers follow the same pattern; each group of five calls the open
		// method for its room.
		Loader.buttonNameInvoked = "LivingSkySelect";
		Loader.loader.DecoLivingOpen();
		Destroy();
	}
	
	public void LivingGround() {
		Loader.buttonNameInvoked = "LivingGroundSelect";
		Loader.loader.DecoLivingOpen();
		Destroy();
	}
	
	public void LivingRight() {
		Loader.buttonNameInvoked = "LivingRightSelect";
		Loader.loader.DecoLivingOpen();
		Destroy();
	}
	
	public void LivingCarpet() {
		Loader.buttonNameInvoked = "LivingCarpetSelect";
		Loader.loader.DecoLivingOpen();
		Destroy();
	}

	public void LivingLeft() {
		Loader.buttonNameInvoked = "LivingLeftSelect";
		Loader.loader.DecoLivingOpen();
		Destroy();
	}

	public void KitchenWall() {
		Loader.buttonNameInvoked = "KitchenWallSelect";
		Loader.loader.DecoKitchenOpen();
		Destroy();
	}

	public void KitchenFridge() {
		Loader.buttonNameInvoked = "KitchenFridgeSelect";
		Loader.loader.DecoKitchenOpen();
		Destroy();
	}

	public void KitchenTable() {
		Loader.buttonNameInvoked = "KitchenTableSelect";
		Loader.loader.DecoKitchenOpen();
		Destroy();
	}

	public void KitchenWindow() {
		Loader.buttonNameInvoked = "KitchenWindowSelect";
		Loader.loader.DecoKitchenOpen();
		Destroy();
	}

	public void BathroomWall() {
		Loader.buttonNameInvoked = "BathroomWallSelect";
		Loader.loader.DecoBathroomOpen();
		Destroy();
	}

	public void BathroomGround() {
		Loader.buttonNameInvoked = "BathroomGroundSelect";
		Loader.loader.DecoBathroomOpen();
		Destroy();
	}	

	public void BathroomCarpet() {
		Loader.buttonNameInvoked = "BathroomCarpetSelect";
		Loader.loader.DecoBathroomOpen();
		Destroy();
	}	

	public void BathroomMirror() {
		Loader.buttonNameInvoked = "BathroomMirrorSelect";
		Loader.loader.DecoBathroomOpen();
		Destroy();
	}
	
	public void BathroomTowel() {
		Loader.buttonNameInvoked = "BathroomTowelSelect";
		Loader.loader.DecoBathroomOpen();
		Destroy();
	}	
	
	public void RoomWall() {
		Loader.buttonNameInvoked = "RoomWallSelect";
		Loader.loader.DecoRoomOpen();
		Destroy();
	}
	
	public void RoomBed() {
		Loader.buttonNameInvoked = "RoomBedSelect";
		Loader.loader.DecoRoomOpen();
		Destroy();
	}
	
	public void RoomLamp() {
		Loader.buttonNameInvoked = "RoomLampSelect";
		Loader.loader.DecoRoomOpen();
		Destroy();
	}

	public void RoomPillow() {
		Loader.buttonNameInvoked = "RoomPillowSelect";
		Loader.loader.DecoRoomOpen();
		Destroy();
	}	
	
	public void RoomShelf() {
		Loader.buttonNameInvoked = "RoomShelfSelect";
		Loader.loader.DecoRoomOpen();
		Destroy();
	}

	
	/*
	==========================================================================
	Others Select
	==========================================================================
	*/
	
	public void Market() {
		// The market and album handlers use the same set, open and destroy sequence.
		Loader.buttonNameInvoked = "MarketSelect";
		Loader.loader.MarketOpen();
		Destroy();
	}
	
	public void Album() {
		Loader.buttonNameInvoked = "AlbumSelect";
		Loader.loader.AlbumOpen();
		Destroy();
	}
	
	/*
	==========================================================================
	Level BG Birthday and animation
	==========================================================================
	*/
	
	public static void Level_5_Grow() {
		// Stores growth stages 1 to 5 under "Character_Grow" for levels 5 to 25 and plays the
		// matching Tall animation; other birthday levels call none of these.
		PlayerPrefs.SetInt("Character_Grow", 1);
		AnimationManager.animationManager.Tall01();
	}
	
	public static void Level_10_Grow() {
		PlayerPrefs.SetInt("Character_Grow", 2);
		AnimationManager.animationManager.Tall02();
	}
	
	public static void Level_15_Grow() {
		PlayerPrefs.SetInt("Character_Grow", 3);
		AnimationManager.animationManager.Tall03();
	}

	public static void Level_20_Grow() {
		PlayerPrefs.SetInt("Character_Grow", 4);
		AnimationManager.animationManager.Tall04();
	}

	public static void Level_25_Grow() {
		PlayerPrefs.SetInt("Character_Grow", 5);
		AnimationManager.animationManager.Tall05();
	}

}
