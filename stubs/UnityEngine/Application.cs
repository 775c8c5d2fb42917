// Stand-in for the Unity engine: Application (paths, platform, frame settings, Quit, LoadLevel) and RuntimePlatform.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        public static string dataPath { get { return HeadlessHost.DataPath; } }
        public static string streamingAssetsPath { get { return HeadlessHost.DataPath + "/StreamingAssets"; } }
        public static string persistentDataPath { get { return HeadlessHost.PersistentDataPath; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }

        // Asks the host to stop (HeadlessHost.QuitRequested).
        public static void Quit() { HeadlessHost.QuitRequested = true; }

        // Replaces the scene at the end of the frame (see SceneManager.LoadScene).
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
    }
}
