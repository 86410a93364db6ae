// Stand-in for EasyMobile's GameServices: sign-in is refused, on the frame after Init, as the platform answers.
using System;
using UnityEngine;

namespace EasyMobile
{
    public static class GameServices
    {
        public static event Action UserLoginSucceeded;
        public static event Action UserLoginFailed;
        static bool answering;

        public static bool IsInitialized() { return false; }

        /// <summary>
        /// Sign-in always fails in this stub: one frame after Init, UserLoginFailed is raised,
        /// UserLoginSucceeded never is, and IsInitialized stays false, unlike a successful
        /// EasyMobile sign-in.
        /// </summary>
        public static void Init()
        {
            Engine.Report("game services: sign-in request");
            if (answering) return;
            answering = true;
            Engine.Tick += Refuse;
        }

        static void Refuse()
        {
            Engine.Tick -= Refuse;
            answering = false;
            Engine.Report("game services: sign-in refused");
            UserLoginFailed?.Invoke();
        }

        public static void SignOut() { Engine.Report("game services: sign out"); }

        public static void ReportAchievementProgress(string achievementName, double progress) { Engine.Report("game services: not signed in, progress " + achievementName + " " + progress + " not sent"); }

        public static void UnlockAchievement(string achievementName) { Engine.Report("game services: not signed in, " + achievementName + " not unlocked"); }

        public static void ShowAchievementsUI() { Engine.Report("game services: not signed in, achievements not shown"); }

        public static void ShowLeaderboardUI(string leaderboardName) { Engine.Report("game services: not signed in, leaderboard " + leaderboardName + " not shown"); }

        public static void ReportScore(long score, string leaderboardName, Action<bool> callback = null)
        {
            Engine.Report("game services: not signed in, score " + score + " for " + leaderboardName + " not sent");
            callback?.Invoke(false);
        }
    }
}
