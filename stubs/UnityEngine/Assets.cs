// Stand-in for the Unity engine: plain assets and odds (ScriptableObject, TextAsset, Caching, GUIStyle,
// UnassignedReferenceException).
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)Activator.CreateInstance(typeof(T), true); }
    }

    // A prefab file's {"asset": "TextAsset", "text": "..."}.
    public class TextAsset : Object
    {
        public string text { get; internal set; } = "";
    }

    public static class Caching
    {
        // No download cache here: nothing to clean.
        public static bool CleanCache() { return true; }
    }

    public class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; }
    }

    // OnGUI is not called here; a style only keeps its settings.
    public class GUIStyle
    {
        public GUIStyleState normal { get; } = new GUIStyleState();
        public int fontSize { get; set; }
    }

    // Drawing is the renderer's; nothing draws here.
    public static class GUILayout
    {
        public static void Label(string text, GUIStyle style) { }
    }

    public class UnassignedReferenceException : SystemException { }
}
