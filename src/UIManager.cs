using UnityEngine;

/// <summary>
/// Owns the UI root: the start scene's "UI" and "HUD" objects, kept across scene loads. Windows
/// are placed under "Windows" on the UI camera's object (the camera on "UI" or below it; "UI/Camera"
/// is added when there is none), so a window sits two levels under the UI camera
/// (FightMainView.Init takes Data.UICamera from there).
/// </summary>
public class UIManager : IGlobalComServer
{
    public delegate void OpenWindowEventHandler(IView view);

    public delegate void CloseWindowEventHandler(IView view);

    private static GameObject s_UI;
    private static GameObject s_HUD;
    private static Transform s_WindowRoot;

    /// <summary>
    /// The parent of the open windows.
    /// </summary>
    public static Transform WindowRoot
    {
        get
        {
            if (s_WindowRoot == null)
            {
                FindRoots();
            }
            return s_WindowRoot;
        }
    }

    private static void FindRoots()
    {
        if (s_UI == null)
        {
            s_UI = GameObject.Find("UI");
            if (s_UI == null)
            {
                s_UI = new GameObject("UI");
            }
            Object.DontDestroyOnLoad(s_UI);
        }
        if (s_HUD == null)
        {
            s_HUD = GameObject.Find("HUD");
            if (s_HUD != null)
            {
                Object.DontDestroyOnLoad(s_HUD);
            }
        }
        Camera uiCamera = s_UI.GetComponentInChildren<Camera>();
        if (uiCamera == null)
        {
            GameObject cameraObject = new GameObject("Camera");
            cameraObject.transform.SetParent(s_UI.transform, false);
            uiCamera = cameraObject.AddComponent<Camera>();
        }
        s_WindowRoot = uiCamera.transform.Find("Windows");
        if (s_WindowRoot == null)
        {
            s_WindowRoot = new GameObject("Windows").transform;
            s_WindowRoot.SetParent(uiCamera.transform, false);
        }
    }

    public void OnAwake()
    {
        Debug.Log("UIManager: created");
    }

    /// <summary>
    /// The start scene is complete by now; its UI objects are kept before the first scene load.
    /// </summary>
    public void OnStart()
    {
        FindRoots();
        Debug.Log("UIManager: started, windows under " + s_UI.name + "/" + s_WindowRoot.parent.name + "/" + s_WindowRoot.name);
    }

    public void OnUpdate() { }

    public void OnDestroy() { }

    public void Enable(bool b) { }

    /// <summary>
    /// The restarted start scene brings new UI objects, so the windows and the old roots go.
    /// </summary>
    public void OnRestart()
    {
        CtrlManager.Clear();
        if (s_UI != null)
        {
            Object.Destroy(s_UI);
        }
        if (s_HUD != null)
        {
            Object.Destroy(s_HUD);
        }
        s_UI = null;
        s_HUD = null;
        s_WindowRoot = null;
    }

    public void OnApplicationQuit() { }

    public void OnApplicationFocus(bool isFocus) { }
}
