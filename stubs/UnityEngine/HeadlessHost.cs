// Stand-in for the Unity engine: HeadlessHost, the control surface a host (example, tests) drives the engine with
// (not a Unity API): frames, input, paths, quit and scene-load notices.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace UnityEngine
{
    public static class HeadlessHost
    {
        const float DefaultDeltaTime = 1f / 30f;
        static readonly Dictionary<string, Vector2> s_Joysticks = new Dictionary<string, Vector2>();
        static readonly Dictionary<KeyCode, int> s_PendingUp = new Dictionary<KeyCode, int>();
        static string s_DataPath, s_PersistentDataPath;

        public static int FrameCount { get { return Time.frameCount; } }
        public static float DeltaTime { get; set; } = DefaultDeltaTime;
        public static int MainThreadId { get; set; } = Thread.CurrentThread.ManagedThreadId;
        public static bool QuitRequested { get; set; }
        public static event Action<string> SceneLoaded;

        // Application.dataPath: env GAME_DATA_PATH, else the nearest "Assets" folder above the current
        // directory or the program's directory.
        public static string DataPath
        {
            get
            {
                if (s_DataPath == null)
                {
                    string env = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                    DataPath = !string.IsNullOrEmpty(env) ? env
                        : FindAssets(Directory.GetCurrentDirectory()) ?? FindAssets(AppContext.BaseDirectory)
                        ?? Path.Combine(Directory.GetCurrentDirectory(), "Assets");
                }
                return s_DataPath;
            }
            set { s_DataPath = FullPath(value); }
        }

        static string FullPath(string path) { return path == null ? null : Path.GetFullPath(path).TrimEnd('/', '\\'); }

        static string FindAssets(string dir)
        {
            for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
            {
                string p = Path.Combine(d.FullName, "Assets");
                if (Directory.Exists(p)) return p;
            }
            return null;
        }

        // Application.persistentDataPath: env GAME_PERSISTENT_PATH, else <temp>/game-persistent.
        public static string PersistentDataPath
        {
            get
            {
                if (s_PersistentDataPath == null)
                {
                    string env = Environment.GetEnvironmentVariable("GAME_PERSISTENT_PATH");
                    PersistentDataPath = !string.IsNullOrEmpty(env) ? env : Path.Combine(Path.GetTempPath(), "game-persistent");
                }
                return s_PersistentDataPath;
            }
            set
            {
                s_PersistentDataPath = FullPath(value);
                if (s_PersistentDataPath != null) Directory.CreateDirectory(s_PersistentDataPath);
            }
        }

        // Runs one frame: time, Start, Update, coroutines, LateUpdate, end-of-frame coroutines,
        // destroys, pending scene load, then clears the input edges.
        public static void Tick()
        {
            MainThreadId = Thread.CurrentThread.ManagedThreadId;
            Time.Advance(DeltaTime);
            lock (Input.s_Held)
            {
                foreach (KeyValuePair<KeyCode, int> p in new List<KeyValuePair<KeyCode, int>>(s_PendingUp))
                {
                    if (p.Value > Time.frameCount) continue;
                    s_PendingUp.Remove(p.Key);
                    ReleaseKey(p.Key);
                }
            }
            Engine.Frame();
            lock (Input.s_Held) Input.s_Up.Clear();
        }

        public static void Tick(int frames)
        {
            for (int i = 0; i < frames; i++) Tick();
        }

        // Destroys every object and clears the scene, time and input (between tests).
        public static void Reset()
        {
            MainThreadId = Thread.CurrentThread.ManagedThreadId;
            Engine.Clear();
            Resources.ClearCache();
            PlayerPrefs.Reload();
            Time.Reset();
            DeltaTime = DefaultDeltaTime;
            QuitRequested = false;
            lock (Input.s_Held)
            {
                Input.s_Held.Clear();
                Input.s_Up.Clear();
                Input.s_Axes.Clear();
                s_PendingUp.Clear();
                s_Joysticks.Clear();
            }
        }

        // Key state seen by the next frame's Input.GetKey/GetKeyUp.
        public static void KeyDown(KeyCode key)
        {
            lock (Input.s_Held) Input.s_Held.Add(key);
        }

        public static void KeyUp(KeyCode key)
        {
            lock (Input.s_Held) ReleaseKey(key);
        }

        static void ReleaseKey(KeyCode key)
        {
            if (Input.s_Held.Remove(key)) Input.s_Up.Add(key);
        }

        // Down in the next frame, up in the frame after.
        public static void TapKey(KeyCode key)
        {
            lock (Input.s_Held)
            {
                KeyDown(key);
                s_PendingUp[key] = Time.frameCount + 2;
            }
        }

        public static void SetAxis(string axisName, float value)
        {
            lock (Input.s_Held) Input.s_Axes[axisName] = value;
        }

        public static void SetJoystick(string name, Vector2 axis)
        {
            lock (Input.s_Held) s_Joysticks[name] = axis;
        }

        public static Vector2 GetJoystick(string name)
        {
            lock (Input.s_Held) return s_Joysticks.TryGetValue(name, out Vector2 v) ? v : Vector2.zero;
        }

        // A tap on the active object at that path, as NGUI's UI camera delivers it: OnPress(true), OnPress(false),
        // OnClick; false when none is there.
        public static bool Click(string objectPath)
        {
            GameObject go = UiTarget("Click", objectPath);
            if (go == null) return false;
            UICamera.Touch(go, true);
            UICamera.Touch(go, false);
            return true;
        }

        // Press-and-hold: OnPress(pressed) (true = finger down, false = finger up) to the active object at that path,
        // as NGUI's UI camera delivers it; a release on the object that was pressed is also a tap (OnClick). False when
        // none is there.
        public static bool Press(string objectPath, bool pressed)
        {
            GameObject go = UiTarget("Press", objectPath);
            if (go == null) return false;
            UICamera.Touch(go, pressed);
            return true;
        }

        static GameObject UiTarget(string call, string objectPath)
        {
            GameObject go = GameObject.Find(objectPath);
            if (go == null) Debug.LogWarning("HeadlessHost." + call + ": no active object at " + objectPath);
            return go;
        }

        internal static void RaiseSceneLoaded(string scene)
        {
            SceneLoaded?.Invoke(scene);
        }
    }
}
