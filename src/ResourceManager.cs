using System.Collections.Generic;
using System.IO;
using Com.Game.Data;
using UnityEngine;

/// <summary>
/// Loads resources by id. An id with a row in the resource table (SysGameResVo) loads the row's
/// path, from the row's asset bundle when AutoConfig found the bundles in use; any other id is
/// itself the Resources path. Loads are kept by id (dic_resmap) until the assets are unloaded.
/// </summary>
public class ResourceManager : IGlobalComServer
{
    private static ResourceManager m_instance;

    /// <summary>
    /// Logs each load and each id not found.
    /// </summary>
    public static bool openLog = false;

    public static Dictionary<string, Object> dic_resmap = new Dictionary<string, Object>();

    private static bool s_UseBundle;
    private static bool s_UseUIBundle;
    private static bool s_WatchDownLoad;
    private static bool s_Restarted;
    private static long s_DownLoaded;
    private static long s_DownLoadTotal;

    public static ResourceManager Instance
    {
        get { return m_instance; }
    }

    /// <summary>
    /// The asset bundle loader.
    /// </summary>
    public static AssetBundleLoad assetMgr
    {
        get { return AssetBundleLoad.Instance; }
    }

    /// <summary>
    /// Windows that may come from a bundle do (WinResurceCfg.IsAssetBundle).
    /// </summary>
    internal static bool UseUIBundle
    {
        get { return s_UseUIBundle; }
    }

    /// <summary>
    /// Called once the resource update is complete: the bundles are used from now on if the
    /// inspector flags say so (useBundle or localBundle; UI windows unless dontUseUIBundle).
    /// </summary>
    public static void AutoConfig()
    {
        MainCSharp main = MainCSharp.instance;
        s_UseBundle = main != null && (main.useBundle || main.localBundle);
        s_UseUIBundle = s_UseBundle && !main.dontUseUIBundle;
        dic_resmap.Clear();
        Debug.Log("ResourceManager: bundles " + (s_UseBundle ? "on" : "off") + ", UI bundles " + (s_UseUIBundle ? "on" : "off"));
    }

    /// <summary>
    /// Null when there is no such resource, or it is not a T.
    /// </summary>
    public static T Load<T>(string id) where T : Object
    {
        if (string.IsNullOrEmpty(id))
        {
            return null;
        }
        Object res;
        if (!dic_resmap.TryGetValue(id, out res) || res == null)
        {
            SysGameResVo vo = GetResData(id);
            res = vo != null ? LoadResFromBundle(vo) : Resources.Load(id, typeof(T));
            if (openLog)
            {
                Debug.Log("ResourceManager: load " + id + (res == null ? " (not found)" : ""));
            }
            if (res == null)
            {
                return null;
            }
            dic_resmap[id] = res;
        }
        return res as T;
    }

    public static GameObject LoadGameObject(string id)
    {
        return Load<GameObject>(id);
    }

    /// <summary>
    /// The row's asset, from its bundle when the bundles are in use, else from Resources.
    /// </summary>
    public static Object LoadResFromBundle(SysGameResVo vo)
    {
        if (vo == null)
        {
            return null;
        }
        if (s_UseBundle && !string.IsNullOrEmpty(vo.bundle))
        {
            Object res = AssetBundleLoad.Instance.LoadObject(vo.bundle, Path.GetFileName(vo.path));
            if (res != null)
            {
                return res;
            }
        }
        return Resources.Load(vo.path);
    }

    /// <summary>
    /// The resource table's row for an id; null before the tables are loaded or without a row.
    /// </summary>
    internal static SysGameResVo GetResData(string id)
    {
        BaseDataMgr data = BaseDataMgr.instance;
        return data.IsBaseDataInit ? data.GetDataById<SysGameResVo>(id) : null;
    }

    /// <summary>
    /// Unloads a loaded bundle (name with or without ".unity3d").
    /// </summary>
    public static void UnLoadBundle(string bundle, bool unloadAllLoadedObjects)
    {
        Dictionary<string, AssetBundle> loaded = AssetBundleLoad.Instance.dic_bundleloaded;
        string key = loaded.ContainsKey(bundle) ? bundle : bundle + ".unity3d";
        AssetBundle ab;
        if (loaded.TryGetValue(key, out ab))
        {
            loaded.Remove(key);
            if (ab != null)
            {
                ab.Unload(unloadAllLoadedObjects);
            }
        }
    }

    public static void UnLoadBundle(string[] bundles, bool unloadAllLoadedObjects)
    {
        for (int i = 0; i < bundles.Length; i++)
        {
            UnLoadBundle(bundles[i], unloadAllLoadedObjects);
        }
    }

    /// <summary>
    /// Forgets the loaded resources and unloads every loaded bundle; with unloadAllLoadedObjects the
    /// objects taken from the bundles go too.
    /// </summary>
    public static void UnLoadAllAssets(bool unloadAllLoadedObjects)
    {
        dic_resmap.Clear();
        UnLoadBundle(new List<string>(AssetBundleLoad.Instance.dic_bundleloaded.Keys).ToArray(), unloadAllLoadedObjects);
        Resources.UnloadUnusedAssets();
    }

    public static void UnloadAllUnusedAssets()
    {
        Resources.UnloadUnusedAssets();
    }

    public static void ClearResources()
    {
        dic_resmap.Clear();
    }

    /// <summary>
    /// Downloads the binary config data at url into the persistent data path (a failed download
    /// keeps the copy there), then calls back.
    /// </summary>
    public static void CheckAndDownloadBinData(string url, Callback callback)
    {
        byte[] bytes = Util.loadfileWWW(url);
        if (bytes != null)
        {
            File.WriteAllBytes(BinDataPath(url), bytes);
        }
        else
        {
            Debug.LogWarning("ResourceManager: could not download " + url);
        }
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// Loads the config tables from the binary config data (the downloaded copy, else the one in
    /// StreamingAssets), then calls back.
    /// </summary>
    public static void InitData(string file, Callback callback)
    {
        string local = BinDataPath(file);
        byte[] bytes = File.Exists(local) ? File.ReadAllBytes(local) : Util.loadfileWWW(Util.DataPath + Path.GetFileName(local));
        BaseDataMgr.instance.InitBaseConfigData(bytes);
        if (callback != null)
        {
            callback();
        }
    }

    private static string BinDataPath(string urlOrFile)
    {
        return Application.persistentDataPath + "/" + Path.GetFileName(urlOrFile.Split('?')[0]);
    }

    /// <summary>
    /// Starts the resource update (AssetBundleLoad) with its progress followed.
    /// </summary>
    public static void downLoadAssets()
    {
        CheckDownLoadAssets();
        AssetBundleLoad.Instance.StartCheck();
    }

    /// <summary>
    /// Follows the resource update's progress (GetDownLoadInfo).
    /// </summary>
    public static void CheckDownLoadAssets()
    {
        if (!s_WatchDownLoad)
        {
            s_WatchDownLoad = true;
            GameMessageManager.RegistMessage(ClientMsg.AssetBundleUpdating, OnDownLoadProgress);
        }
    }

    private static void OnDownLoadProgress(GameMessage msg)
    {
        LoadingProgress progress = msg.Param as LoadingProgress;
        if (progress != null)
        {
            s_DownLoaded = (long)progress.currentProgress;
            s_DownLoadTotal = (long)progress.totalProgress;
        }
    }

    /// <summary>
    /// The last progress of the resource update: done so far, of total.
    /// </summary>
    public static void GetDownLoadInfo(ref long downLoaded, ref long total)
    {
        downLoaded = s_DownLoaded;
        total = s_DownLoadTotal;
    }

    /// <summary>
    /// The bundles are loaded: the update reports completion.
    /// </summary>
    public void OnFirstLoadAssetBundle()
    {
        AssetBundleLoad.Instance.OnResourceInited();
    }

    public void Destroy()
    {
        UnLoadAllAssets(true);
    }

    public void OnAwake()
    {
        m_instance = this;
        if (s_Restarted)
        {
            // The restart destroyed the old start scene with the audio pools' roots; AudioMgr
            // takes the rebuilt scene's.
            s_Restarted = false;
            AudioMgr.Instance.Init();
        }
        Debug.Log("ResourceManager: created");
    }

    /// <summary>
    /// Makes the Lua VM (which registers the bindings); SceneLoader_login starts it, running
    /// Main.lua, once the resource update is complete.
    /// </summary>
    public void OnStart()
    {
        if (LuaScriptMgr.Instance == null)
        {
            new LuaScriptMgr();
        }
        Debug.Log("ResourceManager: started, Lua VM ready");
    }

    public void OnUpdate() { }

    public void OnDestroy() { }

    public void Enable(bool b) { }

    /// <summary>
    /// The message handlers are cleared on a restart (GameMessageManager.OnRestart). The Lua VM
    /// goes too: the restarted game makes a new one and runs Main.lua and its modules afresh.
    /// </summary>
    public void OnRestart()
    {
        s_Restarted = true;
        ClearResources();
        s_WatchDownLoad = false;
        if (LuaScriptMgr.Instance != null)
        {
            LuaScriptMgr.Instance.Destroy();
        }
        MainCSharp.luaMgr = null;
    }

    public void OnApplicationQuit() { }

    public void OnApplicationFocus(bool isFocus) { }
}
