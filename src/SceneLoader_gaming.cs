/*
 * Runs the loading steps for the fight scene by overriding SceneLoader's stages, and each stage
 * ends by calling SetGoOn. BeginLoad opens the "Loading" window and closes "MainView". LoadScene
 * loads the map by name from the Lua map list when any bundle flag is set. SetManager starts the
 * game. LoadSceneEnd applies the skybox and opens "FightMainView". Most stages add a fixed
 * progress step and report a fixed percentage, rising through 15, 50, 70, 90 and 98.
 */
using System.Collections;
using UnityEngine;
using SolvaLio;
class SceneLoader_gaming : SceneLoader
{

	Task tsk;
		public SceneLoader_gaming(SceneIndex s, SceneManager m):base(s,m)
	{
	}

	public override void Unload()
	{
		base.Unload();
		
		SendAddProgress( 5 );
		
		SetGoOn();
	}

	public override void ClearViews()
	{
		base.ClearViews();
		
		CtrlManager.DestroyAllWindows();
		
		ResourceManager.UnLoadAllAssets(false);

		SendAddProgress( 5 );

		SetGoOn();
	}

	public override void BeginLoad()
	{
		base.BeginLoad();

		CtrlManager.OpenWindow("Loading");
		
		CtrlManager.CloseWindow("MainView");
		
		SendTargetProgress( 10 );

		SendProgress( 0, 100 );
		
		SetGoOn();
	}
		IEnumerator waitwhile(float time)
		{
			yield return new WaitForSeconds(time);
			SetGoOn();
		}
		IEnumerator waitwhileClear(float time)
		{
		yield return new WaitForSeconds(time);

		}
	public void genWorld()
	{
	}
	public IEnumerator ansycLoadScene(string name)
	{
		// The flag is cleared first, so anything reading it sees false until the level has loaded.
		// On a download error the coroutine ends without calling SetGoOn.
		ansycloaded = false;
		// The cache is emptied before LoadFromCacheOrDownload with version 1, so the bundle is
		// read again from the streaming-assets file.
		Caching.CleanCache ();
		WWW ww=WWW.LoadFromCacheOrDownload("file://"+Application.streamingAssetsPath+"/Resource/"+name+".unity3d",1);
		while(!ww.isDone){
			if(ww.error!= null)
				yield break;
			yield return true;
		}
		if(ww.error!= null)
			yield break;
		AssetBundle bundle = ww.assetBundle;
		Application.LoadLevel (name);
		ansycloaded = true;
		SetGoOn ();
		yield return true;
	}
	public override void LoadScene()
	{
		if (MainCSharp.instance.useBundle || MainCSharp.instance.localBundle || MainCSharp.instance.localSceneBundle)
		{
			
			
			// The map list is indexed by the numeric SceneIndex value. For example, a SceneIndex
			// of 3 picks tlist[3] as the scene and bundle name.
			ArrayList tlist=LuaScriptMgr.Instance.getMapdic();
			int index=(int)(SceneIndex); 
			
			
			string sn =(string) tlist[index];
			// The scene's bundle is loaded before SceneManager.LoadScene so that the scene name
			// can be resolved from it.
			AssetBundle mapbundle =AssetBundleLoad.Instance.LoadAssetBundle(sn+".unity3d"); 
			
			
			UnityEngine.SceneManagement.SceneManager.LoadScene(sn);
			
		}
		else
		{
			base.LoadScene();
		}
		SetGoOn();
		SendAddProgress (5);
		SendProgress( 15, 100 );
	}

	public override void SetCamera()
	{
		base.SetCamera();
		
		SendAddProgress(5);
		SendProgress( 50, 100 );
		SetGoOn();
	}

	public override void SetFPS()
	{
		base.SetFPS();
		
		SendAddProgress(5);
		SendProgress( 70, 100 );
		SetGoOn();
	}

	public override void SetManager()
	{
		base.SetManager();
		
		GameManager.Instance.StartGame();

		SendAddProgress( 35);
		
		SetGoOn();	
		SendProgress( 90, 100 );
	}

	/// <summary>
	/// Only the target progress is set here. The fight views are opened later in LoadSceneEnd,
	/// after the skybox is set.
	/// </summary>
	public override void OpenViews()
	{
		SendTargetProgress( 100 );
		
		SetGoOn();	
		SendProgress( 98, 100 );

	}
	
	void OpenGameViews()
	{
		base.OpenViews();
		
		CtrlManager.OpenWindow("FightMainView");
	}

	public override void LoadSceneEnd()
	{
		base.LoadSceneEnd();
		
		SendSceneLoadComplete();		
		// If no object is named "skybox", this step is skipped. Otherwise its renderer's shared
		// material becomes the sky and gets the Mobile/Skybox shader.
		GameObject temp = GameObject.Find ("skybox");
		if (temp != null) {
			RenderSettings.skybox = temp.GetComponent<Renderer>().sharedMaterial;
			RenderSettings.skybox.shader = Shader.Find ("Mobile/Skybox");
		}

		OpenGameViews ();
		
		if(tsk != null)
		{
			SceneManager.Instance.m_CoroutineManager.StopCoroutine(tsk);
		}
		SceneManager.Instance.m_CoroutineManager.StartCoroutine(waitwhileClear(1.0f),true);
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
