/*
 * Drives the pet's Animator from game events and timers, and keeps what the pet is doing in static
 * flags that other classes read. Awake publishes the scene instance through the static
 * animationManager and restores the saved grown stage into the GROW parameter. Two repeating
 * timers then keep the IDLE parameter in step with the bars and fire random sleep, hunger or teeth
 * animations. Interaction methods set a flag and a trigger, and many end in SleepCheck so the
 * Animator knows whether to return to sleep or stay awake. Several methods read layer 1's current
 * state first, so one clip does not cut off another, while placement moves the pet between rooms.
 */
using UnityEngine;

public class AnimationManager : MonoBehaviour {
	public Animator clip;
	public Animation placement;
	public Animation intro;
	public SkinnedMeshRenderer fat;
	/// <summary>
	/// These static flags are shared across the scene; each is set by its matching enter method
	/// here and cleared by its exit method or by Quit.
	/// </summary>
	public static bool isSleeping;
	public static bool isExciting;
	public static bool isCaresse;
	public static bool isBath;
	public static bool isDressing;
	public static bool isTeeth;
	/// <summary>
	/// Set in the inspector and copied into the static animationManager in Awake, so other classes
	/// can reach this instance from their own Start.
	/// </summary>
	public AnimationManager animationManagerGO;
	public static AnimationManager animationManager;
	/// <summary>
	/// These colliders are switched off while teeth brushing or growing runs and switched back on
	/// afterwards.
	/// </summary>
	public Collider[] enableAnimation;
	public Collider foodContainer;
	/// <summary>
	/// Holds the last random pick and is shared; only the value passed to the Animator right after
	/// each draw is used.
	/// </summary>
	public static int random;
	private string idleName;

	void Awake() {
		animationManager = animationManagerGO;
		// PlayerPrefs.GetInt returns 0 when the key was never saved, so a new pet starts with GROW
		// 0.
		clip.SetFloat("GROW", (float)PlayerPrefs.GetInt("Character_Grow"));
		Init();
	}

	void Start() {
		// During the tutorial, the looping clip starts once the one-shot Intro clip's length in
		// seconds has passed.
		if (TutoManager.isTutoEnable) Invoke("Intro", intro["Intro"].length);
	}

	/// <summary>
	/// isTeeth is left as it is.
	/// </summary>
	public static void Quit() {
		isSleeping = false; isExciting = false; isCaresse = false; isBath = false; isDressing = false;
	}

	void Intro() {
		intro.Play("Intro_Loop");
	}

	private void Init() {
		// IDLE is refreshed at once and then every 5 seconds; random animations start after 3
		// seconds and repeat every 10.
		InvokeRepeating("InitIdleAll", 0f, 5f);
		InvokeRepeating("RandomAnimation", 3f, 10f);
	}

	/// <summary>
	/// Picks the IDLE pose from the bars, checking energy first: energy 0.3 gives 5 whatever the
	/// joy, energy 0.6 with joy 0.4 gives 2, and joy at or above 0.5 with energy at or above 0.35
	/// gives 1.
	/// </summary>
	public void InitIdleAll() {
		if (BarManager.energyNow < 0.35f) clip.SetFloat("IDLE", 5);
		else if (BarManager.joyNow < 0.1f) clip.SetFloat("IDLE", 3);
		else if (BarManager.joyNow < 0.35f) clip.SetFloat("IDLE", 3);
		else if (BarManager.joyNow < 0.5f) clip.SetFloat("IDLE", 2);
		else clip.SetFloat("IDLE", 1);
	}

	/// <summary>
	/// Toggles sleep. AWAKE is cleared before SLEEP_IDLE is set, so a wake trigger still pending in
	/// the Animator cannot fire right after the pet falls asleep.
	/// </summary>
	public void SleepAnimation() {
		if (!TutoManager.isTutoEnable) {
			if (isSleeping) {
				isSleeping = false;
				clip.SetTrigger("AWAKE");
				VoiceManager.voice.WakeUp();
			} else {
				isSleeping = true;
				clip.ResetTrigger("AWAKE");
				clip.SetTrigger("SLEEP_IDLE");
				VoiceManager.voice.SleepEntry();
			}
		}
	}

	/// <summary>
	/// Does the same toggle as SleepAnimation, but enters sleep through SLEEP_ENTRY with a
	/// different voice line; both do nothing during the tutorial.
	/// </summary>
	public void SleepEntry() {
		if (!TutoManager.isTutoEnable) {
			if (isSleeping) {
				isSleeping = false;
				clip.SetTrigger("AWAKE");
				VoiceManager.voice.WakeUp();
			} else {
				isSleeping = true;
				clip.SetTrigger("SLEEP_ENTRY");
				VoiceManager.voice.IsSleeping();
			}
		}
	}

	/// <summary>
	/// Runs on the 10-second timer and does nothing while any activity flag is set or while layer 1
	/// plays one of the listed one-shot states, so a random clip never interrupts them.
	/// </summary>
	private void RandomAnimation() {
		if (!LevelManager.isLevelUp && !isSleeping && !isTeeth && !isBath && !isCaresse && !isDressing && !isExciting) {
			if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.FOOD_FULL")) {
				if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.SHOWER")) {
					if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.EAT")) {
						if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.FOOD_DISAPOINTED")) {
							if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.POTION")) {
								if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.BATH_FINISH")) {
									if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.AWAKE")) {
										// Random.Range with ints excludes its upper bound, so this
										// is a 1 in 10 chance; failing that, low energy is checked
										// before low food.
										if ((Teeth.isWashDirt || Teeth.isBrushDirt) && UnityEngine.Random.Range(0, 10) == 5) {
											clip.SetTrigger("TEETH");
											VoiceManager.voice.Teeth();
										} else if (BarManager.energyNow < 0.5f) {
											// Picks one of five variants, 1 to 5.
											random = UnityEngine.Random.Range(1, 6);
											clip.SetFloat("SLEEP", (float)random);
											clip.SetTrigger("SLEEP_ANY_STATE");
											VoiceManager.voice.Sleep();
										} else if (BarManager.foodNow < 0.5f) {
											random = UnityEngine.Random.Range(1, 6);
											clip.SetFloat("HUNGRY", (float)random);
											clip.SetTrigger("HUNGRY_ANY_STATE");
											VoiceManager.voice.Hungry();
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

	public void Eat() {
		// Picks 1 or 2. FOOD_EXCITING is cleared so a pending excited trigger does not replay
		// after eating.
		random = UnityEngine.Random.Range(1, 3);
		clip.SetFloat("EAT", (float)random);
		clip.ResetTrigger("FOOD_EXCITING");
		clip.SetTrigger("EAT_ANY_STATE");
		VoiceManager.voice.Eat();
	}

	public void Potions() {
		clip.SetTrigger("POTION");
		VoiceManager.voice.Potion();
		SleepCheck();
	}

	/// <summary>
	/// Most interactions call this so the Animator knows which branch to return to once the
	/// one-shot clip ends.
	/// </summary>
	private void SleepCheck() {
		if (isSleeping) clip.SetTrigger("SLEEP_CHECK");
		else clip.SetTrigger("AWAKE_CHECK");
	}

	/// <summary>
	/// Skipped while asleep or while layer 1 shows either teeth state.
	/// </summary>
	public void Full() {
		if (!isSleeping && !clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.TEETH_CLEAN") && !clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.TEETH_IDLE")) {
			clip.SetTrigger("FOOD_FULL");
			VoiceManager.voice.Full();
		}
	}

	public void Exciting() {
		if (!isSleeping) {
			clip.SetTrigger("FOOD_EXCITING");
			isExciting = true;
		}
	}

	/// <summary>
	/// The one-second delay gives Eat or Potions time to start; if layer 1 is then in EAT or
	/// POTION, no disappointed reaction plays.
	/// </summary>
	public void ExcitingEnd() {
		Invoke("ExcitingExitDelay", 1f);
	}

	private void ExcitingExitDelay() {
		if (!isSleeping) {
			isExciting = false;
			if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.EAT") && !clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.POTION")) clip.SetTrigger("FOOD_DISAPOINTED");
		}
	}

	public void ShowerSpongeEnter() {
		if (!isSleeping) {
			isBath = true;
			clip.SetTrigger("BATH_SPONGE");
		}
	}

	public void ShowerSpongeExit() {
		isBath = false;
		clip.SetTrigger("BATH_SPONGE_EXIT");
	}

	public void CaresseEnter() {
		Invoke("CaresseDelay", .25f);
	}

	/// <summary>
	/// Runs 0.25 seconds after CaresseEnter and is skipped if layer 1 is already in a touch, eat,
	/// potion or bath-finish state; isCaresse then stays false, so CaresseExit does nothing.
	/// </summary>
	private void CaresseDelay() {
		if (!clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.HEAD") && !clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.BODY") && !clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.EAT") && !clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.FOOD_DISAPOINTED") && !clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.POTION") && !clip.GetCurrentAnimatorStateInfo(1).IsName("ANIMATION.BATH_FINISH")) {
			isCaresse = true;
			clip.SetTrigger("CARESSE");
			VoiceManager.voice.Caresse();
		}
	}

	public void CaresseExit() {
		if (isCaresse) {
			isCaresse = false;
			VoiceManager.voice.CaresseStop();
			SleepCheck();
		}
	}

	public void Shower() {
		if (!isSleeping) {
			// Picks 1 or 2. SHOWER_EXIT is cleared first so a pending exit from the last shower
			// does not end this one at once.
			random = UnityEngine.Random.Range(1, 3);
			clip.SetFloat("SHOWER", (float)random);
			clip.ResetTrigger("SHOWER_EXIT");
			clip.SetTrigger("SHOWER_ANY_STATE");
			VoiceManager.voice.Caresse();
		}
	}

	public void ShowerExit() {
		clip.SetTrigger("SHOWER_EXIT");
		VoiceManager.voice.ShowerEnd();
	}

	/// <summary>
	/// isDressing is set even while asleep, and it keeps blocking RandomAnimation until
	/// DressingExit.
	/// </summary>
	public void Purchase() {
		isDressing = true;
		if (!isSleeping) {
			clip.SetTrigger("DRESSING");
		}
	}

	public void DressingExit() {
		isDressing = false;
	}

	public void Head() {
		// Picks one of four head variants, 1 to 4.
		random = UnityEngine.Random.Range(1, 5);
		clip.SetFloat("HEAD", (float)random);
		clip.SetTrigger("HEAD_ANY_STATE");
		SleepCheck();
		VoiceManager.voice.Head();
	}

	public void Hip() {
		clip.SetTrigger("BODY");
		SleepCheck();
		VoiceManager.voice.Hip();
	}

	public void FootLeft() {
		clip.SetTrigger("FOOT_RIGHT");
		SleepCheck();
		VoiceManager.voice.Foot();
	}

	public void FootRight() {
		clip.SetTrigger("FOOT_LEFT");
		SleepCheck();
		VoiceManager.voice.Foot();
	}

	/// <summary>
	/// Brushing starts only when the pet is awake and some teeth dirt flag is set; the colliders
	/// then go off and isBath blocks random animations. Otherwise Full plays, and isTeeth stays
	/// true until TeethBrushExit.
	/// </summary>
	public void TeethBrush() {
		isTeeth = true;
		if (!isSleeping && (Teeth.isWashDirt || Teeth.isBrushDirt)) {
			DisableAnimationCollider();
			isBath = true;
			clip.SetTrigger("TEETH_BRUSH");
		} else Full();
	}

	/// <summary>
	/// While asleep, the colliders and isBath are left as they are.
	/// </summary>
	public void TeethBrushExit() {
		isTeeth = false;
		if (!isSleeping) {
			EnableAnimationCollider();
			isBath = false;
		}
	}

	public void TeethClean() {
		if (!isSleeping) {
			EnableAnimationCollider();
			clip.SetTrigger("TEETH_CLEAN");
		}
	}

	public void TeethFinish() {
		if (!isSleeping) {
			clip.SetTrigger("TEETH_FINISH");
		}
	}

	/// <summary>
	/// LOOK_AT runs from 1 to 8 over the grid up-left, up, up-right, left, right, down-left, down,
	/// down-right; LookAtExit sets it back to 0.
	/// </summary>
	public void LookAtUpLeft() {
		if (!isSleeping) {
			clip.SetFloat("LOOK_AT", 1);
			clip.SetTrigger("LOOK_AT_ANY_STATE");
		}
	}

	public void LookAtUp() {
		if (!isSleeping) {
			clip.SetFloat("LOOK_AT", 2);
			clip.SetTrigger("LOOK_AT_ANY_STATE");
		}
	}

	public void LookAtUpRight() {
		if (!isSleeping) {
			clip.SetFloat("LOOK_AT", 3);
			clip.SetTrigger("LOOK_AT_ANY_STATE");
		}
	}

	public void LookAtLeft() {
		if (!isSleeping) {
			clip.SetFloat("LOOK_AT", 4);
			clip.SetTrigger("LOOK_AT_ANY_STATE");
		}
	}

	public void LookAtRight() {
		if (!isSleeping) {
			clip.SetFloat("LOOK_AT", 5);
			clip.SetTrigger("LOOK_AT_ANY_STATE");
		}
	}

	public void LookAtDownLeft() {
		if (!isSleeping) {
			clip.SetFloat("LOOK_AT", 6);
			clip.SetTrigger("LOOK_AT_ANY_STATE");
		}
	}

	public void LookAtDown() {
		if (!isSleeping) {
			clip.SetFloat("LOOK_AT", 7);
			clip.SetTrigger("LOOK_AT_ANY_STATE");
		}
	}

	public void LookAtDownRight() {
		if (!isSleeping) {
			clip.SetFloat("LOOK_AT", 8);
			clip.SetTrigger("LOOK_AT_ANY_STATE");
		}
	}

	public void LookAtExit() {
		clip.SetFloat("LOOK_AT", 0);
		clip.SetTrigger("LOOK_AT_EXIT");
	}

	/// <summary>
	/// The Tall methods differ only in their GROW value, 1 to 5. Colliders stay off for 4 seconds
	/// so taps cannot start other animations during the grow, and SLEEP_IDLE is cleared so a
	/// pending sleep does not fire on top of it.
	/// </summary>
	public void Tall01() {
		DisableAnimationCollider();
		clip.ResetTrigger("SLEEP_IDLE");
		clip.SetFloat("GROW", 1);
		clip.SetTrigger("GROW_ANY_STATE");
		SleepCheck();
		VoiceManager.voice.BabyOrGrow();
		Invoke("EnableAnimationCollider", 4);
	}

	public void Tall02() {
		DisableAnimationCollider();
		clip.ResetTrigger("SLEEP_IDLE");
		clip.SetFloat("GROW", 2);
		clip.SetTrigger("GROW_ANY_STATE");
		SleepCheck();
		VoiceManager.voice.BabyOrGrow();
		Invoke("EnableAnimationCollider", 4);
	}

	public void Tall03() {
		DisableAnimationCollider();
		clip.ResetTrigger("SLEEP_IDLE");
		clip.SetFloat("GROW", 3);
		clip.SetTrigger("GROW_ANY_STATE");
		SleepCheck();
		VoiceManager.voice.BabyOrGrow();
		Invoke("EnableAnimationCollider", 4);
	}

	public void Tall04() {
		DisableAnimationCollider();
		clip.ResetTrigger("SLEEP_IDLE");
		clip.SetFloat("GROW", 4);
		clip.SetTrigger("GROW_ANY_STATE");
		SleepCheck();
		VoiceManager.voice.BabyOrGrow();
		Invoke("EnableAnimationCollider", 4);
	}

	public void Tall05() {
		DisableAnimationCollider();
		clip.ResetTrigger("SLEEP_IDLE");
		clip.SetFloat("GROW", 5);
		clip.SetTrigger("GROW_ANY_STATE");
		SleepCheck();
		VoiceManager.voice.BabyOrGrow();
		Invoke("EnableAnimationCollider", 4);
	}

	public void DisableAnimationCollider() {
		for (int i = 0; i < enableAnimation.Length; i++) enableAnimation[i].enabled = false;
	}

	public void EnableAnimationCollider() {
		for (int i = 0; i < enableAnimation.Length; i++) enableAnimation[i].enabled = true;
	}

	/// <summary>
	/// Blend shape 86 gains weight only above a full bar: foodNow 1.2 gives 1.2 * 100 - 60 = 60,
	/// and any value up to 1 gives 0.
	/// </summary>
	public void Fat() {
		if (BarManager.foodNow > 1) {
			fat.SetBlendShapeWeight(86, BarManager.foodNow * 100 - 60);
		} else {
			fat.SetBlendShapeWeight(86, 0);
		}
	}

	/// <summary>
	/// The placement methods play a named clip forward on the placement Animation through NGUI's
	/// ActiveAnimation.
	/// </summary>
	public void Dressing() {
		ActiveAnimation.Play(placement, "Dressing", AnimationOrTween.Direction.Forward);
	}

	public void Living() {
		ActiveAnimation.Play(placement, "Living", AnimationOrTween.Direction.Forward);
	}

	public void Kitchen() {
		ActiveAnimation.Play(placement, "Kitchen", AnimationOrTween.Direction.Forward);
	}

	public void Bathroom() {
		ActiveAnimation.Play(placement, "Bathroom", AnimationOrTween.Direction.Forward);
	}

	/// <summary>
	/// Chooses the teeth placement clip for grown stages 1 to 6; any other saved value, including 0
	/// for an unsaved key, plays nothing.
	/// </summary>
	public void BathTeeth() {
		switch (PlayerPrefs.GetInt("Character_Grow")) {
			case 1:
				ActiveAnimation.Play(placement, "Teeth1", AnimationOrTween.Direction.Forward);
				break;
			case 2:
				ActiveAnimation.Play(placement, "Teeth2", AnimationOrTween.Direction.Forward);
				break;
			case 3:
				ActiveAnimation.Play(placement, "Teeth3", AnimationOrTween.Direction.Forward);
				break;
			case 4:
				ActiveAnimation.Play(placement, "Teeth4", AnimationOrTween.Direction.Forward);
				break;
			case 5:
				ActiveAnimation.Play(placement, "Teeth5", AnimationOrTween.Direction.Forward);
				break;
			case 6:
				ActiveAnimation.Play(placement, "Teeth6", AnimationOrTween.Direction.Forward);
				break;
			default: break;
		}
	}

	/// <summary>
	/// Makes the same choice as BathTeeth, but for the room placement clips.
	/// </summary>
	public void Room() {
		switch (PlayerPrefs.GetInt("Character_Grow")) {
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
			default: break;
		}
	}
}
