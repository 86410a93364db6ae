using System;
using UnityEngine;

/// <summary>
/// Works out the time spent away from the game. Awake, and every resume, compare the clock with
/// the "sysString" saved by Quit; Quit, and every pause, save the clock again.
/// </summary>
public class TimeCompare : MonoBehaviour {

	// Seconds between the last save and this launch or resume.
	public static float timeDiff;
	// True when the day of the month differs from the saved "Today".
	public static bool newDay;
	// Seconds gone by since "TimeCumul" was last reset.
	public static float timeCumul;
	static DateTime compared = DateTime.Now;

	void Awake () {
		Compare();
	}

	void OnApplicationPause(bool paused) {
		if (paused) {
			Quit();
		}
		else {
			Compare();
		}
	}

	static void Compare() {
		DateTime now = DateTime.Now;
		long saved;
		timeDiff = 0;
		if (long.TryParse(PlayerPrefs.GetString("sysString"), out saved)) {
			timeDiff = Math.Max(0f, (float)(now - DateTime.FromBinary(saved)).TotalSeconds);
		}
		PlayerPrefs.SetFloat("Character_TimeDiff", timeDiff);

		timeCumul = PlayerPrefs.GetFloat("TimeCumul") + timeDiff;
		PlayerPrefs.SetFloat("TimeCumul", timeCumul);
		compared = now;

		newDay = PlayerPrefs.GetInt("Today") != now.Day;
		PlayerPrefs.SetInt("Today", now.Day);
	}

	/// <summary>
	/// Saves the clock, and adds the time played since the last comparison to "TimeCumul".
	/// </summary>
	public static void Quit() {
		DateTime now = DateTime.Now;
		timeCumul += (float)(now - compared).TotalSeconds;
		compared = now;
		PlayerPrefs.SetFloat("TimeCumul", timeCumul);
		PlayerPrefs.SetString("sysString", now.ToBinary().ToString());
	}
}
