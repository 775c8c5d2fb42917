// Stand-in for the Unity engine: Resources (loads the plain prefab files under <dataPath>/Resources, cached per path).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        // Reads Assets/Resources/<path>.json; null when there is no such file or it holds another type.
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset;
            lock (s_Cache)
            {
                if (!s_Cache.TryGetValue(path, out asset) || asset == null)
                {
                    string file = Path.Combine(HeadlessHost.DataPath, "Resources", path + ".json");
                    if (!File.Exists(file)) return null;
                    asset = PrefabFile.Parse(File.ReadAllText(file), Path.GetFileName(path), file);
                    s_Cache[path] = asset;
                }
            }
            return PrefabFile.AsType(asset, systemTypeInstance);
        }

        // Loaded prefabs stay cached while the program runs; nothing else to free here.
        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation { m_Done = true };
        }

        internal static void ClearCache()
        {
            lock (s_Cache) s_Cache.Clear();
        }
    }
}
