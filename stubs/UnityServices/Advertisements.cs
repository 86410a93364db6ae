// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network is reachable here.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported { get { return true; } }

        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId)
        {
            Engine.Report("ads: initialize " + gameId);
            isInitialized = true;
        }
    }
}
