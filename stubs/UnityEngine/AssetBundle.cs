// Stand-in for the Unity engine: AssetBundle and AssetBundleManifest over plain bundle files. A bundle file is
// JSON {"assets": {"<asset name>": <plain prefab file>, ...}}; the manifest bundle holds the asset
// "AssetBundleManifest": {"asset": "AssetBundleManifest", "bundles": {"<bundle>": ["<dependency>", ...], ...}}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        readonly string m_Path;
        readonly Dictionary<string, string> m_Assets = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        AssetBundle(string path)
        {
            m_Path = path;
            name = Path.GetFileName(path);
        }

        // Null (with an error) when there is no such file or it is not a bundle file.
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return Read(path, File.ReadAllText(path));
        }

        // A bundle from a bundle file's text (path names it in errors); null when the text is not a bundle.
        internal static AssetBundle Read(string path, string text)
        {
            AssetBundle bundle = new AssetBundle(path);
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(text, PrefabFile.JsonOptions))
                {
                    foreach (JsonProperty p in doc.RootElement.GetProperty("assets").EnumerateObject())
                    {
                        bundle.m_Assets[p.Name] = p.Value.GetRawText();
                    }
                }
            }
            catch (Exception e) when (e is JsonException || e is KeyNotFoundException || e is InvalidOperationException)
            {
                Debug.LogError("Failed to read data for the AssetBundle '" + path + "': " + e.Message);
                return null;
            }
            return bundle;
        }

        // The asset of that name (any case), built from its prefab text on the first load; null when the bundle
        // has no such asset, holds another type there, or was unloaded.
        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        Object LoadAsset(string assetName, Type type)
        {
            string json;
            if (m_Destroyed || assetName == null || !m_Assets.TryGetValue(assetName, out json)) return null;
            Object asset;
            if (!m_Loaded.TryGetValue(assetName, out asset))
            {
                asset = PrefabFile.Parse(json, assetName, m_Path + ":" + assetName);
                m_Loaded[assetName] = asset;
            }
            return PrefabFile.AsType(asset, type);
        }

        // Frees the bundle (it compares equal to null from now on); with true, the assets loaded from it are
        // destroyed too.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in m_Loaded.Values) Engine.DestroyNow(asset);
            }
            m_Loaded.Clear();
            m_Assets.Clear();
            m_Destroyed = true;
        }
    }

    public class AssetBundleManifest : Object
    {
        [SerializeField] JsonElement bundles;   // bundle name → its direct dependencies

        // Every bundle the named one needs, directly or through others; none for an unknown name.
        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> all = new List<string>();
            AddDependencies(assetBundleName, all);
            all.Remove(assetBundleName);
            return all.ToArray();
        }

        void AddDependencies(string bundle, List<string> into)
        {
            if (bundles.ValueKind != JsonValueKind.Object || !bundles.TryGetProperty(bundle, out JsonElement deps)) return;
            foreach (JsonElement d in deps.EnumerateArray())
            {
                string dep = d.GetString();
                if (into.Contains(dep)) continue;
                into.Add(dep);
                AddDependencies(dep, into);
            }
        }
    }
}
