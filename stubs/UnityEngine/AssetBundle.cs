// Stand-in for the Unity engine: AssetBundle and AssetBundleManifest, declared for the compile only:
// loading from a bundle folder is not done here yet (every load gives null).
namespace UnityEngine
{
    public class AssetBundle : Object
    {
        public static AssetBundle LoadFromFile(string path) { return null; }
        public Object LoadAsset(string name) { return null; }
        public T LoadAsset<T>(string name) where T : Object { return null; }
        // Nothing is held for a bundle here, so there is nothing to free.
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public class AssetBundleManifest : Object
    {
        public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
    }
}
