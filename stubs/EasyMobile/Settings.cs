// Stand-in for EasyMobile's settings asset (EM_Settings): the ad targeting and the product list the game reads.
namespace EasyMobile
{
    public static class AdSettings
    {
        public enum ChildDirectedTreatmentOption { Unspecified, Yes, No }
    }

    public class AdMobIds
    {
        public string BannerAdId = "";
    }

    public class AdMobExtra
    {
        public string key, value;
    }

    public class AdMobTargeting
    {
        public AdSettings.ChildDirectedTreatmentOption tagForChildDirectedTreatment;
        public string gender = "Unspecified";
        public AdMobExtra[] extras =
        {
            new AdMobExtra { key = "is_designed_for_families", value = "true" },
            new AdMobExtra { key = "max_ad_content_rating", value = "G" },
        };
    }

    public class AdvertisingSettings
    {
        public AdMobIds AdMobIds = new AdMobIds();
        public AdMobTargeting AdMobTargeting = new AdMobTargeting();
    }

    public class IAPSettings
    {
        /// <summary>
        /// The product list is empty here; in EasyMobile it comes from the settings asset set up in
        /// the editor.
        /// </summary>
        public IAPProduct[] Products = new IAPProduct[0];
    }

    public static class EM_Settings
    {
        public static readonly AdvertisingSettings Advertising = new AdvertisingSettings();
        public static readonly IAPSettings InAppPurchasing = new IAPSettings();
    }
}
