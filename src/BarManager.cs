/*
 * Keeps four status values (food, joy, life, energy) in static fields, drains or refills them once
 * a second through repeating invokes, and animates matching NGUI sprites toward them every frame.
 * Awake publishes the inspector references as statics so static methods and other classes can
 * reach them; Init then loads saved values from PlayerPrefs, applies the time spent away and
 * starts the tick loops. Other classes push changes through the static add and substract fields,
 * which the next tick folds in and clears. Bars are written to PlayerPrefs every ten seconds and
 * on pause, and Init runs again on resume.
 */
using UnityEngine;

public class BarManager : MonoBehaviour 
{

/// <summary>
/// Static copies let static code and other classes read the inspector value; Awake fills them and
/// Init may overwrite them from PlayerPrefs.
/// </summary>
public static float energyDiff = 0;
public float energyDiffGO;
public static float joyDiff = 0;
public float joyDiffGO;

/// <summary>
/// Speeds are tick counts: each one-second tick moves a bar by 1/speed, so a joySpeed of 600
/// empties a full joy bar in 600 ticks.
/// </summary>
public float joySpeed;
public float foodSpeed;
public float lifeSpeed;
public float energySpeed;
public float joyUp_Speed;
public float lifeUp_Speed;
public float energyUp_Speed;
/// <summary>
/// Targets the sprites chase in Update; food is clamped to 0..1.5, the others to 0..1.
/// </summary>
public static float joyNow;
public static float foodNow;
public static float lifeNow;
public static float energyNow;

/// <summary>
/// When 1, the matching tick refills instead of draining; energyUp follows the sleeping state.
/// </summary>
internal int joyUp = 0;
internal int energyUp = 0;

/// <summary>
/// One-shot deltas set by other classes; the next tick applies them, resets them to zero and shows
/// the percent sprite for three seconds.
/// </summary>
public static float substractJoy;
public static float substractLife;
public static float substractEnergy;
public static float substractFood;

public static float addFood;
public static float addLife;
public static float addEnergy;
public static float addJoy;

/// <summary>
/// Set while a percent sprite is shown after a delta and cleared by the delayed Modified callbacks.
/// </summary>
private bool isFoodModified = false;
private bool isLifeModified = false;
private bool isEnergyModified = false;
private bool isJoyModified = false;
private bool isTired = false;

public static bool isSleeping = false;
public static bool isPlaying = false;

public UISprite joyGo;
public UISprite foodGo;
public UISprite lifeGo;
public UISprite energyGo;

public static UISprite joy;
public static UISprite food;
public static UISprite life;
public static UISprite energy;

public UILabel joyLabelGo;
public UILabel foodLabelGo;
public UILabel lifeLabelGo;
public UILabel energyLabelGo;

public static UILabel joyLabel;
public static UILabel foodLabel;
public static UILabel lifeLabel;
public static UILabel energyLabel;

public UISprite joyPercentGo;
public UISprite foodPercentGo;
public UISprite lifePercentGo;
public UISprite energyPercentGo;

public static UISprite joyPercent;
public static UISprite foodPercent;
public static UISprite lifePercent;
public static UISprite energyPercent;

	// Use this for initialization
	void Awake () 
	{
		// Must run before Update or Init use the static references, which are null until assigned
		// here.
		energyDiff = energyDiffGO;
		joyDiff = joyDiffGO;
		joy = joyGo;
		food = foodGo;
		life = lifeGo;
		energy = energyGo;
		joyLabel = joyLabelGo;
		foodLabel = foodLabelGo;
		lifeLabel = lifeLabelGo;
		energyLabel = energyLabelGo;
		joyPercent = joyPercentGo;
		foodPercent = foodPercentGo;
		lifePercent = lifePercentGo;
		energyPercent = energyPercentGo;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Each sprite moves one hundredth per frame toward its target and holds once within 0.01;
		// e.g. fill 0.50 with foodNow 0.53 steps to 0.51, then 0.52, then stops. The label only
		// refreshes while the fill moves.
		if(food.fillAmount < foodNow -0.01f)
		{
			food.fillAmount+=0.01f;
			foodLabel.text = Mathf.Round(food.fillAmount * 100).ToString() + " %";
			if(isFoodModified == true)
			{
				// Alpha is only raised while the flag holds, so once the callback clears it the
				// sprite stays hidden.
				foodPercent.alpha = 255;
			}
		}
		else if(food.fillAmount > foodNow + 0.01f)
		{	
			food.fillAmount-=0.01f;
			foodLabel.text = Mathf.Round(food.fillAmount * 100).ToString() + " %";
			if(isFoodModified == true)
			{
				foodPercent.alpha = 255;
			}
		}
		if(life.fillAmount < lifeNow -0.01f)
		{
			life.fillAmount+=0.01f;
			lifeLabel.text = Mathf.Round(life.fillAmount * 100).ToString() + " %";
			if(isLifeModified == true)
			{
				lifePercent.alpha = 255;
			}
		}
		else if(life.fillAmount > lifeNow + 0.01f)
		{
			life.fillAmount-=0.01f;
			lifeLabel.text = Mathf.Round(life.fillAmount * 100).ToString() + " %";
			if(isLifeModified == true)
			{
				lifePercent.alpha = 255;
			}
		}
		if(energy.fillAmount < energyNow -0.01f)
		{
			energy.fillAmount+=0.01f;
			energyLabel.text = Mathf.Round(energy.fillAmount * 100).ToString() + " %";
			if(isEnergyModified == true)
			{
				energyPercent.alpha = 255;
			}
		}
		else if(energy.fillAmount > energyNow + 0.01f)
		{
			energy.fillAmount-=0.01f;
			energyLabel.text = Mathf.Round(energy.fillAmount * 100).ToString() + " %";
			if(isEnergyModified == true)
			{
				energyPercent.alpha = 255;
			}
		}
		if(joy.fillAmount < joyNow -0.01f)
		{
			joy.fillAmount+=0.01f;
			joyLabel.text = Mathf.Round(joy.fillAmount * 100).ToString() + " %";
			if(isJoyModified == true)
			{
				joyPercent.alpha = 255;
			}
		}
		else if(joy.fillAmount > joyNow + 0.01f)
		{
			joy.fillAmount-=0.01f;
			joyLabel.text = Mathf.Round(joy.fillAmount * 100).ToString() + " %";
			if(isJoyModified == true)
			{
				joyPercent.alpha = 255;
			}
		}
	}

	public void Init()
	{
		// In the tutorial the saved bars are not loaded and the current static values stay.
		if(!TutoManager.isTutoEnable)
		{
			foodNow = PlayerPrefs.GetFloat("Character_BarFood");
			joyNow = PlayerPrefs.GetFloat("Character_BarJoy");
			energyNow = PlayerPrefs.GetFloat("Character_BarEnergy");

			// Life is a third for each clean flag; e.g. not dirty, brush flag set, wash flag clear
			// gives 1/3 + 0 + 1/3 = 2/3.
			if(DirtManager.isDirt == true)
			{
				lifeNow = 0;
			}
			else
			{
				lifeNow = 1f/3f;
			}
			if(Teeth.isBrushDirt == false)
			{
				lifeNow += 1f/3f;
			}
			if(Teeth.isWashDirt == false)
			{
				lifeNow += 1f/3f;
			}
		}

		if(PlayerPrefs.GetInt("Character_IsPlaying") == 1)
		{
			isPlaying = true;
		}
		if(PlayerPrefs.GetInt("Character_IsSleeping") == 1)
		{
			isSleeping = true;
			// Makes the energy tick refill while asleep.
			energyUp = 1;
		}

		// Init also runs on every resume, so the old repeating invokes are cancelled first to keep
		// one of each running.
		CancelInvoke("BarJoy");
		CancelInvoke("BarFood");
		CancelInvoke("BarLife");
		CancelInvoke("BarEnergy");
		CancelInvoke("SaveBar");
		InvokeRepeating("BarJoy",	0,	1);
		InvokeRepeating("BarFood",	0,	1);
		InvokeRepeating("BarLife",	0,	1);
		InvokeRepeating("BarEnergy",0,	1);
		InvokeRepeating("SaveBar",	10,	10);
		
		PlayerPrefs.SetFloat("Character_TimeDiff", 0);
		joyDiff = PlayerPrefs.GetFloat("Character_JoyDiff", joyDiff);
		energyDiff = PlayerPrefs.GetFloat("Character_EnergyDiff", energyDiff);
		
		// Applies the time away in one step at the tick rate; e.g. a timeDiff of 3600 with
		// foodSpeed 7200 removes 0.5.
		foodNow = Mathf.Clamp(foodNow - ((TimeCompare.timeDiff ) / (foodSpeed )), 0, 1.5f);

		// Energy and joy rise instead of falling over the time away if the character was asleep or
		// playing.
		if(isSleeping == false)
		{
			energyNow = Mathf.Clamp(energyNow - ((TimeCompare.timeDiff ) / (energySpeed )), 0, 1);
		}
		else
		{
			energyNow = Mathf.Clamp(energyNow + ((TimeCompare.timeDiff ) / (energyUp_Speed )), 0, 1);
		}
		
		if(isPlaying == false)
		{
			joyNow = Mathf.Clamp(joyNow - ((TimeCompare.timeDiff ) /(joySpeed )), 0, 1);
		}
		else
		{
			joyNow = Mathf.Clamp(joyNow + ((TimeCompare.timeDiff ) / (joyUp_Speed )), 0, 1);
		}

		// A saved playing state is finished on load: it grants a level and is cleared, and a
		// sleeping state saved with it is finished the same way.
		if(isPlaying == true)
		{
			LevelManager.LevelUp();
			IsPlayingFalse();
			if(isSleeping == true)
			{
				LevelManager.LevelUp();
				IsSleepingFalse();
			}
		}

	}
	
	public void InitCharacter()
	{
		BarJoy();
		BarFood();
		BarEnergy();
		BarLife();
	}

	/// <summary>
	/// Each setter writes PlayerPrefs and the static flag together, so the saved flag matches what
	/// Init reads back.
	/// </summary>
	public static void IsPlayingFalse()
	{
		PlayerPrefs.SetInt("Character_IsPlaying", 0);
		isPlaying = false;
	}

	public static void IsPlayingTrue()
	{
		PlayerPrefs.SetInt("Character_IsPlaying", 1);
		isPlaying = true;
	}

	public static void IsSleepingTrue()
	{
		PlayerPrefs.SetInt("Character_IsSleeping", 1);
		isSleeping = true;
	}
	
	public static void IsSleepingFalse()
	{
		PlayerPrefs.SetInt("Character_IsSleeping", 0);
		isSleeping = false;
	}

	public void BarJoy()
	{
		// The per-tick step is applied first, then any pending deltas, clamping after each.
		if(joyUp == 1)
		{
			joyNow = Mathf.Clamp(joyNow + 1 / joyUp_Speed, 0, 1);
		}
		else
		{
			joyNow = Mathf.Clamp(joyNow - 1 / joySpeed, 0, 1);
		}
		joyNow = Mathf.Clamp(joyNow + addJoy - substractJoy , 0, 1);
		
		// After clearing the deltas the method calls itself once; with both zero that pass only
		// takes another tick step, so a tick carrying a delta moves the bar two steps.
		if(addJoy != 0 || substractJoy != 0)
		{
			// Cancelling first restarts the three second hide timer when deltas keep arriving.
			CancelInvoke("JoyModified");
			isJoyModified = true;
			addJoy = 0;
			substractJoy = 0;
			Invoke("JoyModified", 3);
			BarJoy();
		}
	}
	
	public void BarFood()
	{
		AnimationManager.animationManager.Fat();
		
		// Food has no refill mode and may reach 1.5, above a full sprite.
		foodNow = Mathf.Clamp(foodNow - 1 / foodSpeed, 0, 1.5f);
		
		foodNow = Mathf.Clamp(foodNow + addFood - substractFood , 0, 1.5f);
		
		if(addFood != 0 || substractFood != 0)
		{
			CancelInvoke("FoodModified");
			isFoodModified = true;
			substractFood = 0;
			addFood = 0;
			Invoke("FoodModified", 3);
			BarFood();
		}
	}
	
	public void BarLife()
	{
		// Life has no time step; only deltas move it.
		lifeNow = Mathf.Clamp(lifeNow + addLife - substractLife , 0, 1);
		
		if(addLife != 0 || substractLife != 0)
		{
			CancelInvoke("LifeModified");
			isLifeModified = true;
			addLife = 0;
			substractLife = 0;
			Invoke("LifeModified", 3);
			BarLife();
		}
	}
	
	public void BarEnergy()
	{
		if(energyUp == 1)
		{
			energyNow = Mathf.Clamp(energyNow + 1 / energyUp_Speed, 0, 1);
		}
		else
		{
			energyNow = Mathf.Clamp(energyNow - 1 / energySpeed, 0, 1); 
		}

		energyNow = Mathf.Clamp(energyNow + addEnergy - substractEnergy , 0, 1);
		
		if(addEnergy != 0 || substractEnergy != 0)
		{
			CancelInvoke("EnergyModified");
			isEnergyModified = true;
			addEnergy = 0;
			substractEnergy = 0;
			Invoke("EnergyModified", 3);
			BarEnergy();
		}
	}

	/// <summary>
	/// Toggles sleep: waking grants a level and stops the refill; falling asleep stores current
	/// energy in energyDiff and PlayerPrefs and starts it. In the tutorial it only opens the home
	/// step.
	/// </summary>
	public void Sleep()
	{
		if(!TutoManager.isTutoEnable)
		{
			if(isSleeping)
			{
				LevelManager.LevelUp();
				IsSleepingFalse();
				energyUp = 0;
			}
			else
			{
				IDManager.ShowAdsImmediate();
				energyDiff = energyNow;
				PlayerPrefs.SetFloat("Character_EnergyDiff", energyDiff);
				IsSleepingTrue();
				energyUp = 1;
			}
		}
		else
		{
			TutoManager.tuto.OpenHome ();
		}
	}

	public void AwakeIfSleep()
	{
		if(!TutoManager.isTutoEnable)
		{
			if(isSleeping)
			{
				LevelManager.LevelUp();
				IsSleepingFalse();
				energyUp = 0;
			}
		}
	}
	
	public static void Play()
	{
		IsPlayingTrue();
		IsSleepingFalse();
		PlayerPrefs.SetFloat("Character_JoyDiff", joyNow);
	}

	public void TooTiredToPLay()
	{
		// Energy at or below 0.3 counts as tired, so exactly 0.3 shows both panels.
		if(energyNow > 0.3f)
		{
			isTired = false;
		}
		else
		{
			isTired = true;
		}

		if(isTired == true)
		{
			NGUITools.SetActive(Loader.loader.tutoGame, true);
			NGUITools.SetActive(Loader.loader.tutoAchievement, true);
		}
		else
		{
			NGUITools.SetActive(Loader.loader.tutoGame, false);
			NGUITools.SetActive(Loader.loader.tutoAchievement, false);
		}
	}

	/// <summary>
	/// Runs three seconds after the last food delta; hides the percent sprite and clears the flag
	/// Update checks.
	/// </summary>
	private void FoodModified()
	{
		foodPercent.alpha = 0;
		isFoodModified = false;
	}

	private void JoyModified()
	{
		joyPercent.alpha = 0;
		isJoyModified = false;
	}

	private void EnergyModified()
	{
		energyPercent.alpha = 0;
		isEnergyModified = false;
	}

	private void LifeModified()
	{
		lifePercent.alpha = 0;
		isLifeModified = false;
	}

	/// <summary>
	/// Saves the three timed bars but not life, which Init rebuilds from the cleanliness flags.
	/// </summary>
	public static void Quit()
	{
		IsPlayingFalse();
		PlayerPrefs.SetFloat("Character_BarFood", foodNow);
		PlayerPrefs.SetFloat("Character_BarJoy", joyNow);
		PlayerPrefs.SetFloat("Character_BarEnergy", energyNow);
	}

	/// <summary>
	/// Pausing saves and resuming reloads, so each return passes through PlayerPrefs and the
	/// time-away step.
	/// </summary>
	void OnApplicationPause(bool paused)
	{
		if(paused) 
		{
			Quit();
		}
		if(!paused)
		{
			Init();
		}
	}

	/// <summary>
	/// Started by Init ten seconds after it runs and repeated every ten seconds.
	/// </summary>
	void SaveBar()
	{
		PlayerPrefs.SetFloat("Character_BarFood", foodNow);
		PlayerPrefs.SetFloat("Character_BarJoy", joyNow);
		PlayerPrefs.SetFloat("Character_BarEnergy", energyNow);
	}
}
