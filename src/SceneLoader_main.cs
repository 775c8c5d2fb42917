/*
 * Runs the loading steps for the main scene by overriding SceneLoader's stages. Each stage adds
 * progress and calls SetGoOn. ClearViews destroys all windows and unloads assets. BeginLoad stops
 * all audio. OpenViews sets the target progress to 100, then opens "MainView" and closes
 * "LoginView".
 */
using UnityEngine;
using SolvaLio;

class SceneLoader_main : SceneLoader
{
	public SceneLoader_main(SceneIndex s,SceneManager m):base(s,m)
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

			CtrlManager.DestroyAllWindows();

			ResourceManager.UnLoadAllAssets(false);

		SendAddProgress(5);

		SetGoOn();
	}


	public override void BeginLoad()
	{
		base.BeginLoad();

        // Stopping all audio here ends sound from the previous scene before the main scene loads.
        AudioMgr.Instance.StopAll();

		SendTargetProgress( 10 );

		SetGoOn();
	}
	
	public override void LoadScene()
	{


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
		//显示主界面



		SendTargetProgress( 100 );
		//流程跳转
		OpenHomeViews();

		SetGoOn();
	}
	
	void OpenHomeViews()
	{
		//游戏流程
		base.OpenViews();

		CtrlManager.OpenWindow("MainView");


		CtrlManager.CloseWindow("LoginView");
	}
	
	//场景加载完成...进入下一个场景
	public override void LoadSceneEnd()
	{
		base.LoadSceneEnd();
		
		SendSceneLoadComplete();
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
