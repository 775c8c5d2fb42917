using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The resource update at login and the asset bundles: AssetBundleLoad against the HTTP
/// stand-in on loopback over a copy of stubs/Servers/www, with a clean persistent data path.
/// </summary>
public class UpdateTests : IDisposable
{
    const string Windows = "UI/Camera/Windows/";
    readonly string mTemp = Path.Combine(Path.GetTempPath(), "update-tests-" + Guid.NewGuid().ToString("N"));
    readonly string mServed;
    readonly string mPersist;
    readonly Servers.HttpServer mHttp;

    public UpdateTests()
    {
        mServed = Path.Combine(mTemp, "www/update/androids");
        mPersist = Path.Combine(mTemp, "persist");
        Copy(Path.Combine(FindRepo(), "stubs/Servers/www"), Path.Combine(mTemp, "www"));
        mHttp = new Servers.HttpServer(Path.Combine(mTemp, "www"));
        mHttp.Start(0);
        HeadlessHost.PersistentDataPath = mPersist;
        // The version and notice host SceneLoader_login names is this test's HTTP stand-in.
        Environment.SetEnvironmentVariable("GAME_HOSTS", "cdn.example:8081=127.0.0.1:" + mHttp.Port);
    }

    public void Dispose()
    {
        mHttp.Stop();
        Environment.SetEnvironmentVariable("GAME_HOSTS", null);
        HeadlessHost.PersistentDataPath = null;
        try { Directory.Delete(mTemp, true); } catch (IOException) { }
    }

    [Fact]
    public void UpdateExtractsDownloadsTheChangedFilesUnpacksAndReachesLogin_ThenTheNextRunDownloadsNothing()
    {
        // The server's copy of an unchanged file differs in bytes but not in its listed digest: a
        // download of it would show.
        File.WriteAllText(Path.Combine(mServed, "Resource/ui/common.unity3d"), "{\"assets\": {}}");
        List<LoadingProgress> progress = Run("update");
        Assert.True(Opened("LoginView"));
        Assert.True(Opened("NoticeView"));   // the announcement in notice.txt

        Assert.Equal(0f, progress[0].currentProgress);
        Assert.Contains(progress, p => p.currentProgress > 0 && p.currentProgress <= 50);   // extracted
        Assert.Contains(progress, p => p.currentProgress > 51 && p.currentProgress < 99);   // downloaded
        Assert.Equal(100f, progress[progress.Count - 1].currentProgress);
        for (int i = 1; i < progress.Count; i++)
        {
            Assert.True(progress[i].currentProgress >= progress[i - 1].currentProgress);
        }
        Assert.Equal(File.ReadAllBytes(Path.Combine(FindRepo(), "Assets/StreamingAssets/Resource/ui/common.unity3d")), Local("ui/common.unity3d"));
        foreach (string changed in new[] { "Resource", "ui/loginbg.unity3d", "luajit.pak" })
        {
            Assert.Equal(File.ReadAllBytes(Path.Combine(mServed, "Resource", changed)), Local(changed));
        }
        Assert.Equal("1.0.1\n", File.ReadAllText(Path.Combine(mPersist, "Resource/luajit/version.txt")));
        Assert.Equal(File.ReadAllText(Path.Combine(mServed, "files.txt")), File.ReadAllText(Path.Combine(mPersist, "files.txt")));

        // Second run: every local digest matches the list, so nothing is fetched (the served bytes
        // are now all different).
        Dictionary<string, byte[]> before = new Dictionary<string, byte[]>();
        foreach (string f in Directory.GetFiles(Path.Combine(mServed, "Resource"), "*", SearchOption.AllDirectories))
        {
            before[f] = Local(Path.GetRelativePath(Path.Combine(mServed, "Resource"), f));
            File.WriteAllText(f, "changed on the server");
        }
        Run("update");
        Assert.True(Opened("LoginView"));
        foreach (KeyValuePair<string, byte[]> f in before)
        {
            Assert.Equal(f.Value, Local(Path.GetRelativePath(Path.Combine(mServed, "Resource"), f.Key)));
        }
    }

    [Fact]
    public void FirstRunStoresTheVersionAndShowsTheNotice_AChangedMinorVersionAsksForAnUpdateAndBlocksLogin()
    {
        // The first run finds no sign-in service: it stops at the login screen by itself.
        BootToLogin("http://127.0.0.1:9");
        Assert.Equal("1.0.0", PlayerPrefs.GetString("ver"));
        Assert.Equal("公告", Label("NoticeView/Title"));
        Assert.Equal(File.ReadAllText(Path.Combine(mTemp, "www/notice.txt")), Label("NoticeView/Text"));
        Assert.Equal("", Data.error);

        // The server's minor version moves on: the update notice instead, and the guest's sign-in
        // succeeds but connectAndLogin refuses it.
        File.WriteAllText(Path.Combine(mTemp, "www/version.txt"), "1.1.0");
        mHttp.AddApp(Servers.Program.AppId, Servers.Program.AppKey);
        BootToLogin(mHttp.BaseUrl.TrimEnd('/'));
        Assert.Equal("错误", Label("NoticeView/Title"));
        Assert.Equal("请下载最新版本.", Label("NoticeView/Text"));
        Assert.True(Harness.TickUntil(() => !string.IsNullOrEmpty(BraneNia.Instance.GetAccountID()), 300));
        HeadlessHost.Tick(10);
        Assert.Equal("error", Data.error);
        Assert.Null(MainCSharp.instance.rpc);
        Assert.Equal("1.0.0", PlayerPrefs.GetString("ver"));
    }

    // Boots a new run as the start does, on a new Lua VM, with the sign-in service at gameServer,
    // until the login window is open.
    void BootToLogin(string gameServer)
    {
        Harness.BootOnNewLuaVM(gameServer);
        Assert.True(Harness.TickUntil(() => Opened("LoginView")));
    }

    static string Label(string path)
    {
        return GameObject.Find(Windows + path)?.GetComponent<UILabel>().text;
    }

    [Fact]
    public void FailedUpdateListIsShownOnTheLoadingScreenAndLoginWaits()
    {
        List<LoadingProgress> progress = Run("no-update-here", () => Label("StartLoading/Tip/Label") == "404 Not Found");
        Assert.Equal("404 Not Found", Label("StartLoading/Tip/Label"));
        Assert.False(Harness.TickUntil(() => Opened("LoginView"), 60));
        Assert.DoesNotContain(progress, p => p.currentProgress >= 100);
    }

    [Fact]
    public void UpdateWithoutScriptPackStillCompletes()
    {
        // An earlier update left files.txt (no extract); the server lists no luajit.pak.
        string list = File.ReadAllText(Path.Combine(mServed, "files.txt"));
        File.WriteAllLines(Path.Combine(mServed, "files.txt"), list.Split('\n').Where(l => !l.StartsWith("luajit.pak|")));
        Directory.CreateDirectory(mPersist);
        File.WriteAllText(Path.Combine(mPersist, "files.txt"), list);
        Run("update");
        Assert.True(Opened("LoginView"));
        Assert.False(File.Exists(Path.Combine(mPersist, "Resource/luajit.pak")));
    }

    [Fact]
    public void BundleLoadsWithItsDependenciesAndGivesItsAsset()
    {
        // What an update leaves under the persistent data path.
        Copy(Path.Combine(mServed, "Resource"), Path.Combine(mPersist, "Resource"));
        ResourceManager.UnLoadAllAssets(false);
        AssetBundle bundle = AssetBundleLoad.Instance.LoadAssetBundle("ui/loginbg.unity3d");
        Assert.NotNull(bundle);
        Assert.True(AssetBundleLoad.Instance.dic_bundleloaded["ui/common.unity3d"] != null);
        Assert.NotNull(AssetBundleLoad.Instance.dic_bundleloaded["ui/common.unity3d"].LoadAsset<Material>("UIAtlas"));
        GameObject bg = bundle.LoadAsset("LoginBg") as GameObject;
        Assert.NotNull(bg.transform.Find("Bg"));
        ResourceManager.UnLoadAllAssets(true);
        Assert.Empty(AssetBundleLoad.Instance.dic_bundleloaded);
    }

    // Boots with useBundle and runs until done (default: the login window is open) or 900 frames;
    // the update server is the stand-in's <folder>. Gives the progress the update reported.
    List<LoadingProgress> Run(string folder, Func<bool> done = null)
    {
        List<LoadingProgress> progress = new List<LoadingProgress>();
        Harness.Boot(m => m.useBundle = true);
        GameMessageManager.RegistMessage(ClientMsg.AssetBundleUpdating, msg => progress.Add((LoadingProgress)msg.Param));
        HeadlessHost.Tick();
        // MainCSharp.Start has read IPTap.txt; the update's first step runs on a later frame.
        Data.UpdataUrl = mHttp.BaseUrl + folder;
        Harness.TickUntil(done ?? (() => Opened("LoginView")));
        return progress;
    }

    static bool Opened(string window)
    {
        return GameObject.Find(Windows + window) != null;
    }

    byte[] Local(string file)
    {
        return File.ReadAllBytes(Path.Combine(mPersist, "Resource", file));
    }

    static void Copy(string from, string to)
    {
        foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, f));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(f, target, true);
        }
    }

    static string FindRepo()
    {
        return Path.GetDirectoryName(HeadlessHost.DataPath);
    }
}
