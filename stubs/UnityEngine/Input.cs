// Stand-in for the Unity engine: Input and KeyCode (keys and axes delivered by HeadlessHost).
using System.Collections.Generic;

namespace UnityEngine
{
    // The keys the game checks (Unity's values).
    public enum KeyCode { None = 0, Space = 32, A = 97, B = 98, J = 106, F11 = 292, F12 = 293 }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key) { lock (s_Held) return s_Held.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { lock (s_Held) return s_Up.Contains(key); }
        public static float GetAxis(string axisName)
        {
            lock (s_Held) return s_Axes.TryGetValue(axisName, out float v) ? v : 0f;
        }
    }
}
