// Stand-in for Unity Analytics: the player prints each custom event.
namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }

    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName)
        {
            Engine.Report("analytics event: " + customEventName);
            return AnalyticsResult.Ok;
        }
    }
}
