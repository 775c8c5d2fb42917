using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Changes scenes. ChangeScene picks the scene's loader (Login: SceneLoader_login, Main:
/// SceneLoader_main, Stage_1 and the stages after it: SceneLoader_gaming); OnUpdate then runs the
/// loader's steps in order, Unload, ClearViews, BeginLoad, LoadScene, SetCamera, SetFPS,
/// SetManager, OpenViews, LoadSceneEnd, one step per frame, each once the step before has called
/// SetGoOn (GoOnFlag). A scene load therefore takes effect before the step after LoadScene. A
/// scene asked for while another loads starts once that load's last step has run, so no loader
/// stops half-way (its last steps open its views and unregister its handlers).
/// </summary>
public class SceneManager : IGlobalComServer
{
    private static SceneManager m_instance;

    /// <summary>
    /// Set by a step (SceneLoader.SetGoOn) when the next step may run.
    /// </summary>
    public bool GoOnFlag = false;

    /// <summary>
    /// Coroutines of the loaders (SceneLoader_gaming).
    /// </summary>
    public CoroutineManager m_CoroutineManager = new CoroutineManager();

    private SceneLoader m_Loader;
    private List<Action> m_Steps;
    private int m_Step;
    private SceneIndex? m_NextScene;

    public static SceneManager Instance
    {
        get { return m_instance; }
    }

    /// <summary>
    /// Starts loading a scene; the first step runs on the next OnUpdate. The callers pass
    /// showLoading false: the login and battle loaders open their own loading windows.
    /// </summary>
    public void ChangeScene(SceneIndex scene, bool showLoading)
    {
        if (m_Loader != null)
        {
            m_NextScene = scene;
            Debug.Log("SceneManager: " + scene + " waits for " + m_Loader.SceneIndex + " to load");
            return;
        }
        SceneLoader loader = CreateLoader(scene);
        if (loader == null)
        {
            Debug.LogWarning("SceneManager: no loader for scene " + scene);
            return;
        }
        m_Loader = loader;
        m_Steps = new List<Action>() { loader.Unload, loader.ClearViews, loader.BeginLoad, loader.LoadScene,
            loader.SetCamera, loader.SetFPS, loader.SetManager, loader.OpenViews, loader.LoadSceneEnd };
        m_Step = 0;
        GoOnFlag = true;
        StateBase state = StateManager.Instance == null ? null : StateManager.Instance.getCurrentState();
        Debug.Log("SceneManager: change scene to " + scene + (state == null ? "" : " (in " + state.GetType().Name + ")"));
    }

    private SceneLoader CreateLoader(SceneIndex scene)
    {
        if (scene == SceneIndex.Login)
        {
            return new SceneLoader_login(scene, this);
        }
        if (scene == SceneIndex.Main)
        {
            return new SceneLoader_main(scene, this);
        }
        if (scene >= SceneIndex.Stage_1)
        {
            return new SceneLoader_gaming(scene, this);
        }
        return null;
    }

    public void OnAwake()
    {
        m_instance = this;
        Debug.Log("SceneManager: created");
    }

    public void OnStart()
    {
        Debug.Log("SceneManager: started");
    }

    public void OnUpdate()
    {
        if (m_Loader == null || !GoOnFlag)
        {
            return;
        }
        GoOnFlag = false;
        Action step = m_Steps[m_Step++];
        Debug.Log("SceneManager: " + m_Loader.SceneIndex + " " + step.Method.Name);
        if (m_Step == m_Steps.Count)
        {
            m_Loader = null;
        }
        try
        {
            step();
        }
        catch (Exception e)
        {
            // As in Unity, a step that fails never calls SetGoOn, so the loading stops here.
            Debug.LogException(e);
        }
        if (m_Loader == null && m_NextScene.HasValue)
        {
            SceneIndex next = m_NextScene.Value;
            m_NextScene = null;
            ChangeScene(next, false);
        }
    }

    public void OnDestroy()
    {
        m_CoroutineManager.StopAllCoroutine();
    }

    public void Enable(bool b) { }

    public void OnRestart()
    {
        m_Loader = null;
        m_NextScene = null;
        m_CoroutineManager.StopAllCoroutine();
    }

    public void OnApplicationQuit() { }

    public void OnApplicationFocus(bool isFocus) { }
}
