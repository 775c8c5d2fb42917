using System;
using System.Collections.Generic;
using System.IO;
using Com.Game.Data;
using UnityEngine;

/// <summary>
/// Opens and closes the windows by name. A window's view is the one given, or the one added under
/// its name (AddCtrl), or else the SolvaLio singleton of the view class of that name, so X.Instance
/// is the open window's view. Opening loads the prefab named by the view's WinResCfg, places a copy
/// under the UI root (UIManager.WindowRoot), adds a TUIWindow, hands transform, gameObject and
/// uiWindow to the view and calls Init. A name with no view class (such as "BgView") opens nothing.
/// </summary>
public static class CtrlManager
{
    const int DepthStep = 10;

    static readonly Dictionary<string, IView> s_Ctrls = new Dictionary<string, IView>();
    static readonly Dictionary<string, TUIWindow> s_Windows = new Dictionary<string, TUIWindow>();
    static readonly List<string> s_ReturnSeq = new List<string>();
    static int s_Depth;

    public static void Init()
    {
        Clear();
    }

    /// <summary>
    /// Closes every window and forgets the views.
    /// </summary>
    public static void Clear()
    {
        DestroyAllWindows();
        s_Ctrls.Clear();
        s_Depth = 0;
    }

    public static IView GetCtrl(string name)
    {
        IView view;
        s_Ctrls.TryGetValue(name, out view);
        return view;
    }

    public static void AddCtrl(string name, IView view)
    {
        s_Ctrls[name] = view;
    }

    public static void RemoveCtrl(string name)
    {
        s_Ctrls.Remove(name);
    }

    /// <summary>
    /// Closes the last window of the return sequence and shows the one before it.
    /// </summary>
    public static void ReturnPreWindow()
    {
        if (s_ReturnSeq.Count == 0)
        {
            return;
        }
        CloseWindow(s_ReturnSeq[s_ReturnSeq.Count - 1]);
        if (s_ReturnSeq.Count > 0)
        {
            OpenWindow(s_ReturnSeq[s_ReturnSeq.Count - 1]);
        }
    }

    /// <summary>
    /// Loads the window's prefab now, so opening it later does not wait for the load.
    /// </summary>
    public static void PreloadWindow(string name)
    {
        IView view = FindView(name);
        if (view != null)
        {
            LoadPrefab(view.WinResCfg);
        }
    }

    /// <summary>
    /// Opens the window, or shows it again when it is open already. Returns null when there is no
    /// view or no prefab for it.
    /// </summary>
    public static TUIWindow OpenWindow(string name, IView view = null)
    {
        TUIWindow win;
        if (s_Windows.TryGetValue(name, out win) && win != null)
        {
            win.OpenWindow();
            return win;
        }
        s_Windows.Remove(name);

        if (view == null)
        {
            view = FindView(name);
        }
        if (view == null)
        {
            Debug.LogWarning("CtrlManager: no view for window " + name);
            return null;
        }
        GameObject prefab = view.WinResCfg == null ? null : LoadPrefab(view.WinResCfg);
        if (prefab == null)
        {
            Debug.LogError("CtrlManager: no prefab for window " + name);
            return null;
        }

        GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
        go.name = name;
        go.transform.SetParent(UIManager.WindowRoot, false);
        win = go.AddComponent<TUIWindow>();
        win.WinName = name;
        s_Depth += DepthStep;
        win.MinDepth = s_Depth;
        view.transform = go.transform;
        view.gameObject = go;
        view.uiWindow = win;
        AddCtrl(name, view);
        s_Windows[name] = win;
        if (win.IsRefreshReturnSeq)
        {
            s_ReturnSeq.Remove(name);
            s_ReturnSeq.Add(name);
        }
        try
        {
            view.Init();
            Debug.Log("CtrlManager: opened " + name + " from " + view.WinResCfg.ResPath + ", Init run");
            view.RegisterUpdateHandler();
            view.HandleAfterOpenView();
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        return win;
    }

    /// <summary>
    /// Closes an open window: the view's close handlers and Destroy run, then its objects go.
    /// </summary>
    public static void CloseWindow(string name)
    {
        TUIWindow win;
        if (!s_Windows.TryGetValue(name, out win))
        {
            return;
        }
        s_Windows.Remove(name);
        s_ReturnSeq.Remove(name);
        Debug.Log("CtrlManager: close " + name);
        IView view = GetCtrl(name);
        if (view != null)
        {
            try
            {
                view.HandleBeforeCloseView();
                view.CancelUpdateHandler();
                view.Destroy();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
        if (win != null)
        {
            UnityEngine.Object.Destroy(win.gameObject);
        }
    }

    public static void DestroyAllWindows()
    {
        DestroyAllWindowsExcept();
    }

    public static void DestroyAllWindowsExcept(params string[] names)
    {
        List<string> open = new List<string>(s_Windows.Keys);
        for (int i = 0; i < open.Count; i++)
        {
            if (Array.IndexOf(names, open[i]) < 0)
            {
                CloseWindow(open[i]);
            }
        }
    }

    /// <summary>
    /// A message box in the popup window: the title above the content, the button texts on its
    /// Confirm and Cancel buttons.
    /// </summary>
    public static void ShowMsgBox(string title, string content, Action callback, PopViewType type, string confirmText, string cancelText, PopViewTask task)
    {
        ShowPopupView(MsgBoxText(title, content), type, WindowPriority.Normal, null, callback, task);
        SetButtonTexts(confirmText, cancelText);
    }

    public static void ShowMsgBox(string title, string content, Action<bool> callback, PopViewType type, string confirmText, string cancelText, PopViewTask task)
    {
        ShowPopupView(MsgBoxText(title, content), type, WindowPriority.Normal, callback, null, task);
        SetButtonTexts(confirmText, cancelText);
    }

    /// <summary>
    /// Opens the popup window (or uses the open one) and hands it the text, buttons and callbacks.
    /// </summary>
    public static void ShowPopupView(string content, PopViewType type, WindowPriority priority, Action<bool> callback_bool = null, Action callback_void = null, PopViewTask popViewTask = null)
    {
        if (OpenWindow("PopupView") == null)
        {
            return;
        }
        PopupView view = GetCtrl("PopupView") as PopupView;
        if (view != null)
        {
            view.SetPopupParam(content, type, priority, callback_bool, callback_void, popViewTask);
        }
    }

    static string MsgBoxText(string title, string content)
    {
        return string.IsNullOrEmpty(title) ? content : title + "\n" + content;
    }

    static void SetButtonTexts(string confirmText, string cancelText)
    {
        TUIWindow win;
        if (!s_Windows.TryGetValue("PopupView", out win) || win == null)
        {
            return;
        }
        SetButtonText(win.trans.Find("Confirm"), confirmText);
        SetButtonText(win.trans.Find("Cancel"), cancelText);
    }

    static void SetButtonText(Transform button, string text)
    {
        UILabel label = button == null || string.IsNullOrEmpty(text) ? null : button.GetComponentInChildren<UILabel>();
        if (label != null)
        {
            label.text = text;
        }
    }

    static IView FindView(string name)
    {
        IView view = GetCtrl(name);
        if (view != null)
        {
            return view;
        }
        Type type = typeof(CtrlManager).Assembly.GetType(name);
        if (type == null || type.IsAbstract || !typeof(IView).IsAssignableFrom(type))
        {
            return null;
        }
        Type singleton = typeof(SolvaLio.Singleton<>).MakeGenericType(type);
        return singleton.GetProperty("Instance").GetValue(null, null) as IView;
    }

    /// <summary>
    /// From the UI asset bundles when the window may come from one and they are in use, else from
    /// Resources (see WinResurceCfg).
    /// </summary>
    static GameObject LoadPrefab(WinResurceCfg cfg)
    {
        string path = cfg.ResPath;
        string bundle = cfg.ResPath;
        SysGameResVo vo = cfg.IsFromConfig ? ResourceManager.GetResData(cfg.ResPath) : null;
        if (vo != null)
        {
            path = vo.path;
            bundle = vo.bundle;
        }
        if (cfg.IsAssetBundle && ResourceManager.UseUIBundle && !string.IsNullOrEmpty(bundle))
        {
            GameObject fromBundle = AssetBundleLoad.Instance.LoadObject(bundle, Path.GetFileName(path)) as GameObject;
            if (fromBundle != null)
            {
                return fromBundle;
            }
        }
        return Resources.Load<GameObject>(path);
    }
}
