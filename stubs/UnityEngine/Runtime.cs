// Stand-in for Unity's runtime services: Time, Application, Screen, Camera, Debug, Resources, Gizmos, attributes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime = Engine.FrameTime;
        public static float time;
        public static float timeSinceLevelLoad;
    }

    public enum SystemLanguage { English, French, German, Portuguese, Spanish, Italian, Indonesian, Vietnamese, Turkish, Russian, ChineseSimplified, Japanese, Korean, Thai }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static int targetFrameRate;

        /// <summary>The device's language; the player sets it from its options.</summary>
        public static SystemLanguage systemLanguage = SystemLanguage.English;

        /// <summary>The device's network; the player sets it from its options.</summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>
        /// Opens nothing and only reports the address; Unity hands it to the system.
        /// </summary>
        public static void OpenURL(string url) { Engine.Report("open URL: " + url); }
    }

    public static class Screen
    {
        public static int width = 720;
        public static int height = 1280;
    }

    public class Camera : Behaviour
    {
        public float aspect = 720f / 1280f;
        public float orthographicSize = 5f;

        public static Camera main { get { return Engine.Find<Camera>(); } }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Report("log: " + message); }

        public static void LogError(object message) { Engine.Report("error: " + message); }

        public static void LogException(Exception exception)
        {
            Engine.Errors.Add(exception);
            string[] frames = (exception.StackTrace ?? "").Split('\n');
            string at = (frames.FirstOrDefault(f => f.Contains(".cs:line") && !f.Contains("/stubs/")) ?? frames[0]).Trim();
            Engine.Report("exception: " + exception.GetType().Name + ": " + exception.Message + " " + at);
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Func<Object>> makers = new Dictionary<string, Func<Object>>();
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>For the player's set-ups: the prefab that lives at that path.</summary>
        public static void Register(string path, Func<GameObject> make) { makers[path] = make; loaded.Remove(path); }

        public static Object Load(string path) { return Load(path, typeof(GameObject)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        /// <summary>The registered prefab, else a blank placeholder of the asked type named after the path's last part.</summary>
        public static Object Load(string path, Type type)
        {
            if (loaded.TryGetValue(path, out Object known) && known && type.IsInstanceOfType(known)) return known;
            bool was = Engine.buildingAsset;
            Engine.buildingAsset = true;
            try
            {
                string name = path.Substring(path.LastIndexOf('/') + 1);
                // Unity returns null for a path with no asset. Here a blank object of the asked
                // type is made instead, so a missing prefab never shows up as null.
                Object made = makers.TryGetValue(path, out Func<Object> make) ? make()
                    : type == typeof(GameObject) ? new GameObject(name) : (Object)Activator.CreateInstance(type);
                made.name = name;
                return loaded[path] = made;
            }
            finally { Engine.buildingAsset = was; }
        }

        /// <summary>
        /// Does nothing; Unity's version returns an AsyncOperation and frees assets.
        /// </summary>
        public static void UnloadUnusedAssets() { }
    }

    public static class Gizmos
    {
        public static Color color;

        public static void DrawLine(Vector3 from, Vector3 to) { }

        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditModeAttribute : Attribute { }
}
