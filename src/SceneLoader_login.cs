/*
 * Runs the login scene's loading steps. BeginLoad opens "StartLoading" and registers handlers for
 * asset-bundle update messages. It then either starts the bundle check or, with no bundle flag
 * set, sends full update progress at once. BeginLoad does not call SetGoOn itself. onLoadComplete
 * calls it after starting the Lua manager and ResourceManager.AutoConfig, so loading waits for the
 * update to finish. OpenViews shows the login view, then fetches remote version and notice text
 * and may open NoticeView. LoadSceneEnd unregisters the handlers and destroys AssetBundleLoad.
 */
using System;
using UnityEngine;
using SolvaLio;

/// <summary>
/// Payload of the NOTICEVIEW message. Type 0 is the download-latest-version error and type 1 is a
/// notice text.
/// </summary>
public class NoticeViewStruct
{
    public int type;
    public string text = string.Empty;
    public string title = string.Empty;
}


class SceneLoader_login : SceneLoader
{
	public SceneLoader_login(SceneIndex s,SceneManager m):base(s,m)
	{
	}
	
	public override void Unload()
	{
		base.Unload();
		
		SendAddProgress(5);
		
		SetGoOn();
	}
	
	//清理界面栈	
	public override void ClearViews()
	{
		base.ClearViews();
		ResourceManager.UnLoadAllAssets(false);
		SendAddProgress(5);
		SetGoOn();
	}

    private void onUpdatingMsg(GameMessage msg)
    {

        LoadingProgress m = msg.Param as LoadingProgress;
        SolvaLio.Singleton<StartLoading>.Instance.ChangeLabel(m.desc);
        // The cast to float avoids integer division. For example, 30 of 120 gives 0.25 instead of
        // 0.
        SolvaLio.Singleton<StartLoading>.Instance.ChangeProgress((float)m.currentProgress / m.totalProgress);
    }


    private void onLoadComplete(GameMessage msg)
    {
        MainCSharp.luaMgr = LuaScriptMgr.Instance;
        MainCSharp.luaMgr.Start();
		ResourceManager.AutoConfig();
        SetGoOn();
    }

    /// <summary>
    /// Assigned as AssetBundleLoad's failure callback, so update errors appear on the loading
    /// label.
    /// </summary>
    public void onupdateerror(string err)
    {
        SolvaLio.Singleton<StartLoading>.Instance.ChangeLabel(err);
        UnityEngine.Debug.Log(err);
    }

	public override void BeginLoad()
	{
		base.BeginLoad();
		//显示界面
		
		CtrlManager.OpenWindow("StartLoading");
        GameMessageManager.RegistMessage(ClientMsg.AssetBundleUpdating, new GameMessageFunc(onUpdatingMsg));
        GameMessageManager.RegistMessage(ClientMsg.AssetBundleUpdateComplete, new GameMessageFunc(onLoadComplete));

        if (MainCSharp.instance.useBundle || MainCSharp.instance.localBundle || MainCSharp.instance.localSceneBundle)
        {
            AssetBundleLoad.Instance._OnUpdateFaild = onupdateerror;
            AssetBundleLoad.Instance.StartCheck();
			Debug.Log("beginLoad ...");
        }
        else
        {
            // With no bundle flag set, no check runs. This sends 100 progress directly, which
            // should lead to onLoadComplete.
            AssetBundleLoad.Instance.sendUpdateProgress(100, "调试，跳过更新");
        }
        
		SendTargetProgress( 10 );
	}
	
	public override void LoadScene()
	{
		//加载场景
		
		base.LoadScene();
		
		SendAddProgress(5);
		SetGoOn();
	}
	
	public override void SetCamera()
	{
		base.SetCamera();
		
		SendAddProgress(5);
		SetGoOn();
	}
	
	public override void SetFPS()
	{
		//设置FPS
		base.SetFPS();
		
		SendAddProgress(5);
		SetGoOn();
	}
	
	public override void SetManager()
	{
		base.SetManager();
		SendAddProgress(35);
		SetGoOn();

	}
	
	public override void OpenViews()
	{
		SendTargetProgress( 100 );

		//流程跳转
		OpenLoginViews();
        // The seed is the current millisecond (0 to 999). The random number goes into the query
        // string so each fetch uses a different address.
        UnityEngine.Random.InitState((int)(System.DateTime.Now.Millisecond));
        int randint;
        randint = UnityEngine.Random.Range(1, 100000);
        UnityEngine.Debug.Log(randint);
		string t = string.Empty ;
		if(MainCSharp.instance.isFaceBook)
			t=Util.loadfileWWW_tex ("http://cdn-ca.example:99/version.txt?rnd="+randint.ToString());
		else
			t=Util.loadfileWWW_tex ("http://cdn.example:8081/version.txt?rnd="+randint.ToString());
		// An empty or failed fetch gives no parts. For example, "0.9.10" splits into "0", "9" and
		// "10".
		string[] splitedver = string.IsNullOrEmpty (t) ? new string[0] : t.Split ('.');//0.9.10,0.9.9
		
		int ver1_1;
		int ver1_2;
		bool ver1_ok = TryParseVersion (splitedver, out ver1_1, out ver1_2);
		string ver1_str = string.Empty;
		if (ver1_ok) {
			UnityEngine.Debug.Log("Ed. "+splitedver[0]);
			UnityEngine.Debug.Log("Ed1. "+splitedver[1]);
			UnityEngine.Debug.Log("Ed2. "+splitedver[2]);
			ver1_str = splitedver [0];
		}
		
		string ver2_raw = t;
		// PlayerPrefs "ver" is written only when it is absent. On first run the remote text is
		// stored and compared with itself, so no update prompt appears.
		if (PlayerPrefs.HasKey ("ver"))
			ver2_raw = PlayerPrefs.GetString ("ver");
		else if (ver1_ok)
			PlayerPrefs.SetString ("ver", t);
		
		string[] splitedver2 = string.IsNullOrEmpty (ver2_raw) ? new string[0] : ver2_raw.Split ('.');
		int ver2_1;
		int ver2_2;
		bool ver2_ok = TryParseVersion (splitedver2, out ver2_1, out ver2_2);
		 
		string tt = string.Empty;
		if(MainCSharp.instance.isFaceBook)
			tt=Util.loadfileWWW_tex ("http://cdn-ca.example:99/notice.txt?rnd="+randint.ToString());
		else
			tt=Util.loadfileWWW_tex ("http://cdn.example:8081/notice.txt?rnd="+randint.ToString());
		// Only the middle numbers are compared. For example, stored "0.9.9" against remote
		// "0.10.1" gives 9 against 10 and shows the update error. "0.9.9" against "0.9.10" does
		// not. The error takes priority over the notice.
		if (ver1_ok && ver2_ok && ver1_1 != ver2_1) {
			TUIWindow win = CtrlManager.OpenWindow("NoticeView");
			NoticeViewStruct nvs = new NoticeViewStruct();
			nvs.type = 0;
			nvs.text = "请下载最新版本.";
			nvs.title = "错误";
			GameMessage gm = GameMessageManager.GetMessage (ClientMsg.NOTICEVIEW,nvs, 0);
			GameMessageManager.ExecuteMsg(gm);
			Data.error="error";
		} else if (!string.IsNullOrEmpty (tt)) {
            TUIWindow win = CtrlManager.OpenWindow("NoticeView");
            NoticeViewStruct nvs = new NoticeViewStruct();
            nvs.type = 1;
            nvs.text = tt;
            nvs.title = "公告";
            GameMessage gm = GameMessageManager.GetMessage (ClientMsg.NOTICEVIEW, nvs, 0);
            GameMessageManager.ExecuteMsg(gm);
		}
		
		SetGoOn();
	}
	
	/// <summary>
	/// Returns false for null, fewer than three parts, or non-integer parts. Part 0 is never
	/// parsed.
	/// </summary>
	private static bool TryParseVersion(string[] parts, out int minor, out int patch)
	{
		minor = 0;
		patch = 0;
		return parts != null && parts.Length >= 3
			&& int.TryParse (parts [1], out minor)
			&& int.TryParse (parts [2], out patch);
	}
	
	void OpenLoginViews()
	{
		//游戏流程

		base.OpenViews();

		CtrlManager.OpenWindow("LoginView");

		CtrlManager.CloseWindow("StartLoading");
		CtrlManager.CloseWindow("BgView");
	}
	
	//场景加载完成...进入下一个场景
	public override void LoadSceneEnd()
	{
		base.LoadSceneEnd();
		
		SendSceneLoadComplete();		

        // Fresh delegates can unregister these handlers because delegates with the same target and
        // method compare equal.
        GameMessageManager.UnRegistMessage(ClientMsg.AssetBundleUpdating, new GameMessageFunc(onUpdatingMsg));
        GameMessageManager.UnRegistMessage(ClientMsg.AssetBundleUpdateComplete, new GameMessageFunc(onLoadComplete));
        AssetBundleLoad.Instance.Destroy();
		SetGoOn();
	}
	
	private void OnMsg_SceneManagerReady(GameMessage msg)
	{
		SetGoOn();
	}
	
	private void OnMsg_LoadView_complete(GameMessage msg)
	{

		SetGoOn();
	}
	
	
}
