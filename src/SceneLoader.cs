/*
 * Base scene loader holding the target SceneIndex and the owning SceneManager. Subclasses override
 * the empty hooks for each loading step, while the base loads the level whose build index equals
 * the enum value and reports through game messages. Progress goes out as Client_Progress_Change
 * using one LoadingProgress field updated for each send, completion as SceneLoadComplete carrying
 * the scene index, and SetGoOn raises the manager's GoOnFlag.
 */
using UnityEngine;

internal class SceneLoader
{
    protected SceneIndex scene;  //加载场景对应的index

    protected SceneManager Smng;

    public bool ansycloaded = false;


    private LoadingProgress ProgressData = new LoadingProgress(0f, 0f, string.Empty);

    public SceneLoader(SceneIndex s,SceneManager m)
    {
        scene = s;
        Smng = m;
    }

    public SceneIndex SceneIndex
    {
        get { return this.scene; }
    }

    public virtual void Unload()
    {
    }

    public virtual void ClearViews()
    { }
    //开始加载场景
    public virtual void BeginLoad()
    {
        UnityEngine.Debug.Log("Begin Load Scene..." + scene);
    }
    //加载场景
    public virtual void LoadScene()
    {
        // The enum's numeric value is the build index, e.g. SceneIndex.Game loads build index 3.
        Application.LoadLevel((int)scene);
    }
    //场景加载后，进行设置操作
    public virtual void SetCamera()
    {
        
    }
    //帧率设置
    public virtual void SetFPS()
    {
       
    }
    //设置实例化的管理器，如：各种Model管理器，Component管理器，输入管理器。
    public virtual void SetManager()
    {
       
    }
    //打开场景的Views
    public virtual void OpenViews()
    { }

    //加载场景后，一些设置. 
    public virtual void LoadSceneEnd()
    {
       
    }

    //Send progress data.
    protected virtual void SendTargetProgress(int targetNum)
    {
    }


    //Send progress data.
    protected virtual void SendAddProgress(int addNum)
    {
    }

    /// <summary>
    /// Fills ProgressData and forwards it to the private overload, e.g. (3, 10) reports 3 of 10.
    /// </summary>
    protected virtual void SendProgress(int currentNum, int totalNumber)
    {
        ProgressData.currentProgress = currentNum;
        ProgressData.totalProgress = totalNumber;
        SendProgress(ProgressData);
    }

    private void SendProgress(LoadingProgress progress)
    {
        GameMessage gmProgress = GameMessageManager.GetMessage(ClientMsg.Client_Progress_Change, progress);
        GameMessageManager.DispatchMsg(gmProgress);
    }


    protected void SendSceneLoadComplete()
    {
        GameMessage gmLoadComplete = GameMessageManager.GetMessage(ClientMsg.SceneLoadComplete, (int)scene);
        GameMessageManager.ExecuteMsg(gmLoadComplete); //send to Previous scene.
    }
    //载入中的一些界面显示
    protected void SendLoadingText(string str)
    {
    }

    protected void SetGoOn() { Smng.GoOnFlag = true; }
}
