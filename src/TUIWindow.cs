using UnityEngine;

/// <summary>
/// The component on an open window's root object, added by CtrlManager.OpenWindow.
/// </summary>
public class TUIWindow : MonoBehaviour
{
    public LuaBehaviour luaCtrl;
    public WinDataCfg DataCfg = new WinDataCfg();
    public WinShowCfg ShowCfg = new WinShowCfg();

    /// <summary>
    /// A locked window ignores CloseWindow.
    /// </summary>
    public bool IsLocked;
    public string WinName;

    /// <summary>
    /// Depth base of the window's panels; each window opened later draws above.
    /// </summary>
    public int MinDepth;

    public Transform trans
    {
        get { return transform; }
    }

    public GameObject gameObj
    {
        get { return gameObject; }
    }

    /// <summary>
    /// Windows of normal priority are recorded in the sequence CtrlManager.ReturnPreWindow goes
    /// back through; raised ones (popups above the rest) are not.
    /// </summary>
    public bool IsRefreshReturnSeq
    {
        get { return DataCfg.WinPriority == WindowPriority.Normal; }
    }

    public void Show(EventDelegate.Callback onFinished)
    {
        gameObject.SetActive(true);
        if (onFinished != null)
        {
            onFinished();
        }
    }

    public void Hide(EventDelegate.Callback onFinished)
    {
        gameObject.SetActive(false);
        if (onFinished != null)
        {
            onFinished();
        }
    }

    public void OpenWindow()
    {
        Show(null);
    }

    /// <summary>
    /// destroy: close the window (CtrlManager.CloseWindow); else only hide it.
    /// </summary>
    public void CloseWindow(bool destroy)
    {
        if (IsLocked)
        {
            return;
        }
        if (destroy)
        {
            CtrlManager.CloseWindow(WinName);
        }
        else
        {
            Hide(null);
        }
    }
}
