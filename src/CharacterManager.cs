/*
 * Shows the pet in the scene and publishes this instance and its BarManager through statics. Init
 * loads dirt, teeth and bar state in that order and paints the matching dirt texture. If the bar
 * reports the pet asleep, the model is hidden behind the onomatopee object. The remaining methods
 * swap between the model and that object as the sleep state changes.
 */
using UnityEngine;

public class CharacterManager : MonoBehaviour {
	public GameObject characterBG;
	public GameObject character;
	public SkinnedMeshRenderer skin;
	public SkinnedMeshRenderer eyes;
	public GameObject onomatopee;
	public static BarManager bar;
	public BarManager barGO;
	public CharacterManager characterManagerGO;
	public static CharacterManager characterManager;
	public Custom custom;

	void Awake() {
		characterManager = characterManagerGO;
		bar = barGO;
	}

	void Start() {
		Init();
	}

	/// <summary>
	/// DirtTexture reads the flags set by DirtManager.Init and Teeth.Init, so those run first, and
	/// the sleep check comes after bar.Init.
	/// </summary>
	public void Init() {
		DirtManager.Init();
		Teeth.Init();
		bar.Init();
		DirtTexture();
		NGUITools.SetActive(character, true);
		if (BarManager.isSleeping) {
			NGUITools.SetActive(onomatopee, true);
			NGUITools.SetActive(character, false);
		}
	}

	/// <summary>
	/// Picks one of four textures for material slot 2 from body dirt and brushing dirt: both gives
	/// Dirt, teeth only TeethDirt, body only BodyDirt, and neither Null. Unloading afterwards lets
	/// Unity free textures no longer used.
	/// </summary>
	public void DirtTexture() {
		if (DirtManager.isDirt && Teeth.isBrushDirt) {
			skin.materials[2].mainTexture = Resources.Load("Character/Dirt/Dirt", typeof(Texture2D)) as Texture2D;
		} else if (!DirtManager.isDirt && Teeth.isBrushDirt) {
			skin.materials[2].mainTexture = Resources.Load("Character/Dirt/TeethDirt", typeof(Texture2D)) as Texture2D;
		} else if (DirtManager.isDirt && !Teeth.isBrushDirt) {
			skin.materials[2].mainTexture = Resources.Load("Character/Dirt/BodyDirt", typeof(Texture2D)) as Texture2D;
		} else if (!DirtManager.isDirt && !Teeth.isBrushDirt) {
			skin.materials[2].mainTexture = Resources.Load("Character/Null", typeof(Texture2D)) as Texture2D;
		}
		Resources.UnloadUnusedAssets();
	}

	public void PetSleepHide() {
		if (BarManager.isSleeping) {
			NGUITools.SetActive(onomatopee, true);
			NGUITools.SetActive(character, false);
		}
	}

	public void AwakeIfSleep() {
		if (BarManager.isSleeping) {
			NGUITools.SetActive(onomatopee, false);
			NGUITools.SetActive(character, true);
		}
	}

	/// <summary>
	/// When the bar says the pet is asleep but the animation flag does not, SleepEntry is called;
	/// because SleepEntry toggles, this guard makes it put the pet to sleep rather than wake it.
	/// </summary>
	public void PetSleepShow() {
		if (BarManager.isSleeping) {
			NGUITools.SetActive(onomatopee, false);
			if(!AnimationManager.isSleeping) AnimationManager.animationManager.SleepEntry();
		}
		NGUITools.SetActive(character, true);
	}
}
