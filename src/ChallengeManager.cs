/*
 * Runs a rotating mini-game challenge in which one game, chosen by an index into icone, has a
 * score to reach, a diamond reward and a countdown, all kept in PlayerPrefs so they survive
 * restarts. Start rebuilds the countdown from the saved value minus TimeCompare.timeDiff and shows
 * the current challenge again. A one-second timer then counts down, and when it reaches zero with
 * the target unmet, ReactiveChallenge moves to another game. GetReward pays out once the saved
 * score reaches the target and starts a three-hour wait, while Reussites pushes achievement
 * counters to the game service and zeroes them.
 */
using UnityEngine;
using System;
using EasyMobile;

public class ChallengeManager : MonoBehaviour {
	public GameObject[] icone;
	public GameObject challengeDone;
	public GameObject wait;
	public UILabel challengeDoneLabel;
	public UILabel rewardLabel;
	public UILabel scoreToReachLabel;
	public UILabel challengeTimer;
	public Animation rewardAnimation;

	/// <summary>
	/// reward, scoreToReach and icone are indexed together by challengeCurrentIndex; icone must be
	/// at least as long as reward because the hide loops run over reward.Length.
	/// </summary>
	public int[] reward;
	public int[] scoreToReach;
	public int challengeCurrentIndex;
	public int challengeIndex;
	/// <summary>
	/// Seconds left on the countdown.
	/// </summary>
	public static int timer;

	void Start() {
		// The time away, taken from TimeCompare.timeDiff, is subtracted from the saved countdown,
		// and the result is saved at once.
		timer = PlayerPrefs.GetInt("Challenge_Timer") - (int)TimeCompare.timeDiff;
		PlayerPrefs.SetInt("Challenge_Timer", timer);
		challengeCurrentIndex = PlayerPrefs.GetInt("Challenge_Index");
		// A saved index out of range is clamped: at or above the reward count it becomes 7, and
		// below zero it becomes 0.
		if (challengeCurrentIndex >= reward.Length) { challengeCurrentIndex = 7; }
		else if (challengeCurrentIndex < 0) { challengeCurrentIndex = 0; }
		Check();
		Init();
		// Start runs again on resume through OnApplicationPause, so the repeating timer is
		// cancelled first to keep two from running at once.
		CancelInvoke("ChallengeTimer");
		InvokeRepeating ("ChallengeTimer", 0, 1f);
	}

	private void Init() {
		for (int i = 0; i < reward.Length; i++) {NGUITools.SetActive(icone[i], false);}
		// When the best score already beats the target of a challenge not yet stored, the reward
		// is multiplied by the largest i from 5 down to 1 with best > target * i, and the target
		// is raised to the best. For example, target 100, best 350 and reward 10 give i = 3, a
		// reward of 30 and a new target of 350.
		if (PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_BestScore") > scoreToReach[challengeCurrentIndex] && PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_Challenge") == 0) {
			for (int i = 5; i > 0; i--) {
				if (PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_BestScore") > scoreToReach[challengeCurrentIndex] * i) {
					reward[challengeCurrentIndex] = reward[challengeCurrentIndex] * i;
					break;
				}
			}
			scoreToReach[challengeCurrentIndex] = PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_BestScore");
		}
		// While the challenge is not done, the target is kept at or above the best score and is
		// stored under the game's _Challenge key, which the check above reads.
		if (PlayerPrefs.GetInt("Challenge_Done") == 0) {
			if (scoreToReach[challengeCurrentIndex] < PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_BestScore")) {
				scoreToReach[challengeCurrentIndex] = PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_BestScore");
			}
			NGUITools.SetActive(icone[challengeCurrentIndex], true);
			PlayerPrefs.SetInt("Game_" + icone[challengeCurrentIndex].name + "_Challenge", scoreToReach[challengeCurrentIndex]);
		}
		rewardLabel.text = reward[challengeCurrentIndex]+"";
		scoreToReachLabel.text = scoreToReach[challengeCurrentIndex]+"";
	}

	private void ChallengeTimer() {
		// At zero, the challenge is replaced only while the game's score is still below the
		// target; a met target waits for GetReward.
		if (timer > 0) {
			timer -= 1;
			// The countdown is saved only every 20 seconds, so a restart can resume up to 19
			// seconds above where it stopped.
			if (timer % 20 == 0) {
				PlayerPrefs.SetInt("Challenge_Timer", timer);
			}
			TimeSpan t = TimeSpan.FromSeconds(timer);
			// For example, 36000 seconds shows as 10:00:00.
			string time = string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
			challengeTimer.text = time;
		} else if (PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_Score") < scoreToReach[challengeCurrentIndex]) ReactiveChallenge();
	}

	private void ReactiveChallenge() {
		PlayerPrefs.SetInt("Game_" + icone[challengeCurrentIndex].name + "_Challenge", 0);
		// 36000 seconds gives a ten-hour countdown.
		PlayerPrefs.SetInt("Challenge_Timer", 36000);
		timer = 36000;
		// The new index always differs from the current one: a random hit on the current index
		// moves to the next one, or to the previous one when it is the last. With 8 rewards and
		// current index 7, a draw of 7 gives 6.
		challengeIndex = UnityEngine.Random.Range(0, reward.Length);
		if (challengeIndex != challengeCurrentIndex) {
			PlayerPrefs.SetInt("Challenge_Index", challengeIndex);
			challengeCurrentIndex = challengeIndex;
		} else if (challengeIndex + 1 < reward.Length) {
			PlayerPrefs.SetInt("Challenge_Index", challengeIndex + 1);
			challengeCurrentIndex = challengeIndex + 1;
		} else {
			PlayerPrefs.SetInt("Challenge_Index", challengeIndex - 1);
			challengeCurrentIndex = challengeIndex - 1;
		}
		PlayerPrefs.SetInt("Achievement_Notifs", 0);
		NotifsManager.notifs.InitAchievementNotifs();
		NGUITools.SetActive(challengeDone, true);
		NGUITools.SetActive(icone[challengeCurrentIndex], true);
		PlayerPrefs.SetInt("Game_" + icone[challengeCurrentIndex].name + "_Score", 0);
		PlayerPrefs.SetInt("Challenge_Done", 0);
		NGUITools.SetActive(wait, false);
		Init();
	}

	/// <summary>
	/// With the done flag set, a reached score only clears the achievement badge, and an unreached
	/// one shows the waiting view.
	/// </summary>
	private void Check() {
		if (PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_Score") >= scoreToReach[challengeCurrentIndex] && PlayerPrefs.GetInt("Challenge_Done") == 1) {
			PlayerPrefs.SetInt("Achievement_Notifs", 0);
			NotifsManager.notifs.InitAchievementNotifs();
		} else if (PlayerPrefs.GetInt("Challenge_Done") == 1) ChallengeDone();
	}

	private void ChallengeDone() {
		NGUITools.SetActive(challengeDone, false);
		for (int i = 0; i < reward.Length; i++) {NGUITools.SetActive(icone[i], false);}
		NGUITools.SetActive(wait, true);
	}

	/// <summary>
	/// Pays out only when the saved score reaches the target and the done flag is 1. The reward
	/// gets the same 5-to-1 multiplier as in Init and is credited as diamonds, and the next
	/// challenge waits 10800 seconds, or three hours.
	/// </summary>
	public void GetReward() {
		if (PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_Score") >= scoreToReach[challengeCurrentIndex] && PlayerPrefs.GetInt("Challenge_Done") == 1) {
			ChallengeDone();
			PlayerPrefs.SetInt("challenger", PlayerPrefs.GetInt("challenger") + 1);
			AchievementNotif();
			for (int i = 5; i > 0; i--) {
				if (PlayerPrefs.GetInt("Game_" + icone[challengeCurrentIndex].name + "_BestScore") > scoreToReach[challengeCurrentIndex] * i) {
					reward[challengeCurrentIndex] = reward[challengeCurrentIndex] * i;
					break;
				}
			}
			PlayerPrefs.SetInt("Game_" + icone[challengeCurrentIndex].name + "_Challenge", 0);
			PlayerPrefs.SetInt("Game_" + icone[challengeCurrentIndex].name + "_Score", 0);
			PlayerPrefs.SetInt("Challenge_Done", 1);
			Loader.diamondsAdd = reward[challengeCurrentIndex];
			Loader.DiamondsImmediate();
			challengeDoneLabel.text = reward[challengeCurrentIndex]+"";
			PlayerPrefs.SetInt ("Challenge_Timer", 3600 * 3);
			timer = 3600 * 3;
			Sound.sound.Bonus();
			ActiveAnimation.Play(rewardAnimation, "Screen_Visibility", AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
		}
	}

	public void AchievementNotif() {
		PlayerPrefs.SetInt("Achievement_Notifs", 1);
		NotifsManager.notifs.InitAchievementNotifs();
	}

	/// <summary>
	/// Start runs again on resume, so the countdown catches up with the time spent in the
	/// background.
	/// </summary>
	protected virtual void OnApplicationPause(bool paused) { if (!paused) { Start(); } }

	/// <summary>
	/// Each counter is sent as progress and then zeroed, so the next call sends only what was added
	/// since; the four flag achievements are unlocked when set to 1 and are not cleared.
	/// </summary>
	public void Reussites () {
		if(!GameServices.IsInitialized()) {
			Controller.Connect();
			// When not initialized, this re-enters once after login; LoginSucceeded then
			// unsubscribes so it does not fire again. An earlier tap's handler is taken off first.
			GameServices.UserLoginSucceeded -= LoginSucceeded;
			GameServices.UserLoginSucceeded += LoginSucceeded;
		}
		else {
			GameServices.ReportAchievementProgress("fashion", PlayerPrefs.GetInt("fashion"));
			PlayerPrefs.SetInt("fashion", 0);
			GameServices.ReportAchievementProgress("homeDesigner", PlayerPrefs.GetInt("homeDesigner"));
			PlayerPrefs.SetInt("homeDesigner", 0);
			GameServices.ReportAchievementProgress("feeder", PlayerPrefs.GetInt("feeder"));
			PlayerPrefs.SetInt("feeder", 0);
			GameServices.ReportAchievementProgress("washPanda", PlayerPrefs.GetInt("washPanda"));
			PlayerPrefs.SetInt("washPanda", 0);
			GameServices.ReportAchievementProgress("sleeper", PlayerPrefs.GetInt("sleeper"));
			PlayerPrefs.SetInt("sleeper", 0);
			GameServices.ReportAchievementProgress("gamer", PlayerPrefs.GetInt("gamer"));
			PlayerPrefs.SetInt("gamer", 0);
			GameServices.ReportAchievementProgress("traveler", PlayerPrefs.GetInt("traveler"));
			PlayerPrefs.SetInt("traveler", 0);
			GameServices.ReportAchievementProgress("challenger", PlayerPrefs.GetInt("challenger"));
			PlayerPrefs.SetInt("challenger", 0);
			if (PlayerPrefs.GetInt("diamondsCollector") == 1) GameServices.UnlockAchievement("diamondsCollector");
			if (PlayerPrefs.GetInt("coinsCollector") == 1) GameServices.UnlockAchievement("coinsCollector");
			if (PlayerPrefs.GetInt("photographer") == 1) GameServices.UnlockAchievement("photographer");
			if (PlayerPrefs.GetInt("like") == 1) GameServices.UnlockAchievement("like");
			GameServices.ReportAchievementProgress("wheelOfFortune", PlayerPrefs.GetInt("wheelOfFortune"));
			PlayerPrefs.SetInt("wheelOfFortune", 0);
			GameServices.ReportAchievementProgress("teethWash", PlayerPrefs.GetInt("teethWash"));
			PlayerPrefs.SetInt("teethWash", 0);
			GameServices.ReportAchievementProgress("buyer", PlayerPrefs.GetInt("buyer"));
			PlayerPrefs.SetInt("buyer", 0);
			GameServices.ShowAchievementsUI();
		}
	}

	private void LoginSucceeded() {
		Reussites();
		GameServices.UserLoginSucceeded -= LoginSucceeded;
	}

	// A handler still waiting for a login is taken off when the scene goes.
	void OnDestroy() {
		GameServices.UserLoginSucceeded -= LoginSucceeded;
	}
}
