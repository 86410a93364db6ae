/*
 * Runs a spin-the-wheel reward. Spin starts a three-second eased rotation, the arrow's trigger
 * contact stores the touched sector's name in the static rewardName, and Reward pays out by that
 * name once the wheel stops. PlayerPrefs WheelCount and Wheel_Timer hold a 24-hour cooldown, which
 * WheelTimer counts down once per second and Init resumes.
 */
using UnityEngine;
using System.Collections;
using System;

public class Wheel : MonoBehaviour {

	public AnimationCurve AnimationCurve;
	/// <summary>
	/// Spin checks this so a second press while DoSpin runs does not start another coroutine.
	/// </summary>
	private bool isSpin;
	public Transform wheel;
	public GameObject backMenu;
	public GameObject priceMenu;
	public GameObject timerMenu;
	public GameObject freeSpin;
	public UILabel wheelTimer;

	public static int timer;

	public static string rewardName;

	private float maxAngle;
	private float angle;
	private float timerSpin;
	private float timeSpin;
	private float startAngle;

	public Animation[] rewardAnimation;

	public Wheel wheelSpinGO;
	public static Wheel wheelSpin;

	void Awake()
	{
		wheelSpin = wheelSpinGO;
	}

	// Use this for initialization
	void Start () {

		Init ();

	}

	public void Init()
	{
		if (PlayerPrefs.GetInt ("WheelCount") != 0) {
			// A negative result reaches WheelTimer's else branch on the first tick, which ends the
			// cooldown.
			timer = PlayerPrefs.GetInt ("Wheel_Timer") - (int) TimeCompare.timeDiff;
			PlayerPrefs.SetInt ("Wheel_Timer", timer);

			// Cancelling first keeps only one repeating WheelTimer, so the countdown cannot tick
			// twice per second.
			CancelInvoke ("WheelTimer");
			InvokeRepeating ("WheelTimer", 0f, 1f);
			
			NGUITools.SetActive(freeSpin, true);
			NGUITools.SetActive(timerMenu, true);
			NGUITools.SetActive(priceMenu, false);
		}
		else 
		{
			NGUITools.SetActive(freeSpin, false);
			NGUITools.SetActive(timerMenu, false);
			NGUITools.SetActive(priceMenu, true);
		}

	}
	
	public void Spin () {
	
		if (!isSpin) {
			StartCoroutine(DoSpin());

			NGUITools.SetActive(freeSpin, false);
			NGUITools.SetActive(priceMenu, false);
			NGUITools.SetActive(backMenu, false);

		}
	}

	IEnumerator DoSpin()
	{
		Sound.sound.SpinWheel();

		isSpin = true;

		timerSpin = 0f;

		startAngle = wheel.eulerAngles.z;

		timeSpin = 3f;

		// The integer Random.Range excludes 9, so k runs from 0 to 8 and the spin is 288 to 864
		// degrees. For example, k = 3 gives 504. Every result is a multiple of 72, so the wheel
		// stops on a 72-degree grid measured from its start angle.
		maxAngle = 288f + UnityEngine.Random.Range (0, 9) * 72f;

		while (timerSpin < timeSpin) {

			angle = AnimationCurve.Evaluate (timerSpin / timeSpin) * maxAngle; //angle = AnimationCurve (particular moment / length) * angle of rotation (random multiple of 72 from 288 to 864)
			wheel.eulerAngles = new Vector3 (0, 0, angle + startAngle);
		
			timerSpin += Time.deltaTime;

			yield return new WaitForEndOfFrame ();
		
		}

		// The loop exits before the curve is evaluated at exactly 1, so this snaps the wheel to
		// the final angle.
		wheel.eulerAngles = new Vector3 (0, 0, maxAngle + startAngle);

		isSpin = false;

		Reward ();

	}

	void Reward()
	{

		NGUITools.SetActive (backMenu, true);

		NGUITools.SetActive (freeSpin, true);
		NGUITools.SetActive (timerMenu, true);

	

		// A name matching none of these branches gives no prize but still runs the cooldown code
		// below.
		if (rewardName == "Diamonds") {

			ActiveAnimation.Play (rewardAnimation [0], AnimationOrTween.Direction.Forward);

			Loader.diamondsAdd = 1;
			Loader.DiamondsImmediate ();

			Sound.sound.Bonus ();

		

		} else if (rewardName == "Diamonds Pack") {

			ActiveAnimation.Play (rewardAnimation [1], AnimationOrTween.Direction.Forward);

			Loader.diamondsAdd = 5;
			Loader.DiamondsImmediate ();

			Sound.sound.Bonus ();

		} else if (rewardName == "Coins") {

			ActiveAnimation.Play (rewardAnimation [2], AnimationOrTween.Direction.Forward);

			Loader.coinsAdd = 10;
			Loader.CoinsImmediate ();

			Sound.sound.Bonus ();
		} else if (rewardName == "Potion Energy") {

			ActiveAnimation.Play (rewardAnimation [3], AnimationOrTween.Direction.Forward);

			PlayerPrefs.SetInt ("PotionEnergy", PlayerPrefs.GetInt ("PotionEnergy") + 1);

			Sound.sound.Bonus ();

		} else if (rewardName == "Sticker") {

			ActiveAnimation.Play (rewardAnimation [4], AnimationOrTween.Direction.Forward);

			Album.stickers.GiveSticker ();

			NotifsManager.notifs.InitShopNotifs ();

			Sound.sound.Bonus ();
		
		}

		// Only a spin made with no cooldown running starts the 86400-second timer.
		if (PlayerPrefs.GetInt ("WheelCount") == 0) {

			timer = 86400; // 24 hours - 86400 seconds;
			PlayerPrefs.SetInt ("Wheel_Timer", 86400);

			CancelInvoke("WheelTimer");
			InvokeRepeating("WheelTimer", 0f, 1f);

		}

		PlayerPrefs.SetInt ("WheelCount", 1); //Wheel was clicked

		NotifsManager.notifs.InitWheelNotifs ();

		PlayerPrefs.SetInt ("wheelOfFortune", PlayerPrefs.GetInt ("wheelOfFortune") + 1);

	}

	void WheelTimer()
	{

		if (timer > 0) {


			timer--;

			// Saving every 20 ticks limits PlayerPrefs writes, so a restart can resume up to 19
			// seconds higher.
			if (timer % 20 == 0) {

				PlayerPrefs.SetInt ("Wheel_Timer", timer);

			}

			TimeSpan time = TimeSpan.FromSeconds (timer);
			// TimeSpan.Hours drops whole days. The timer is decremented before display, so 86400
			// first shows as 23:59:59.
			string text = string.Format ("{0:D2}:{1:D2}:{2:D2}", time.Hours, time.Minutes, time.Seconds);
			
			wheelTimer.text = text;
		
		} else {
			
			// When the timer reaches zero, WheelCount is cleared and Init switches the menus back
			// to the price view.
			CancelInvoke ("WheelTimer");
			PlayerPrefs.SetInt ("WheelCount", 0);
			
			NotifsManager.notifs.InitWheelNotifs ();
			
			Init ();
		}
	}
}
