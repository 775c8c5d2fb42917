// Stand-in for the Unity engine: UnityEngine.SceneManagement.SceneManager (scene loads give an empty scene).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // At the end of the frame: destroys the root objects not kept by DontDestroyOnLoad, then raises
        // HeadlessHost.SceneLoaded with the scene's name (engine scenes are not written, so it is empty).
        public static void LoadScene(string sceneName) { Engine.s_PendingScene = sceneName ?? ""; }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex.ToString()); }
    }
}
