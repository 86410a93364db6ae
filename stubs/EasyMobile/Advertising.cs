// Stand-in for EasyMobile's Advertising: no ad network is reachable, so no ad is ever ready and a show does nothing.
using System;
using UnityEngine;

namespace EasyMobile
{
    public enum RewardedAdNetwork { UnityAds }

    public enum InterstitialAdNetwork { UnityAds }

    public enum BannerAdPosition { Top, Bottom }

    public class BannerAdSize
    {
        public static readonly BannerAdSize SmartBanner = new BannerAdSize();
    }

    public class AdLocation
    {
        public string Name { get; private set; }

        public static AdLocation LocationFromName(string name) { return new AdLocation { Name = name }; }

        public override string ToString() { return Name; }
    }

    public static class Advertising
    {
        public static event Action<InterstitialAdNetwork, AdLocation> InterstitialAdCompleted;
        public static event Action<RewardedAdNetwork, AdLocation> RewardedAdCompleted;
        public static event Action<RewardedAdNetwork, AdLocation> RewardedAdSkipped;

        /// <summary>
        /// Every ready check returns false in this stub, unlike EasyMobile, where it turns true
        /// once an ad has loaded.
        /// </summary>
        public static bool IsRewardedAdReady() { return false; }

        public static bool IsRewardedAdReady(RewardedAdNetwork network, AdLocation location) { return false; }

        public static bool IsInterstitialAdReady() { return false; }

        public static bool IsInterstitialAdReady(InterstitialAdNetwork network, AdLocation location) { return false; }

        public static void LoadRewardedAd(RewardedAdNetwork network, AdLocation location) { Engine.Report("ad load: rewarded " + location); }

        public static void LoadInterstitialAd(InterstitialAdNetwork network, AdLocation location) { Engine.Report("ad load: interstitial " + location); }

        /// <summary>
        /// The show calls only report in this stub and never raise the completed or skipped events
        /// that EasyMobile raises after a shown ad.
        /// </summary>
        public static void ShowRewardedAd(RewardedAdNetwork network, AdLocation location) { Engine.Report("ad show: rewarded " + location + " (not ready)"); }

        public static void ShowInterstitialAd(InterstitialAdNetwork network, AdLocation location) { Engine.Report("ad show: interstitial " + location + " (not ready)"); }

        public static void ShowBannerAd(BannerAdPosition position, BannerAdSize size) { Engine.Report("ad show: banner " + position); }

        public static void HideBannerAd() { Engine.Report("ad hide: banner"); }
    }
}
