// Stand-in for Unity's SceneManager: loads the player's set-up registered under the scene's name.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.activeScene, buildIndex = Engine.SceneIndex(Engine.activeScene) };
        }

        /// <summary>The load happens at the end of the frame, or after the player's command.</summary>
        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }

        public static void LoadScene(int sceneBuildIndex) { Engine.RequestScene(Engine.SceneName(sceneBuildIndex)); }
    }
}
