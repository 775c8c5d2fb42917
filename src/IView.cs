using UnityEngine;

/// <summary>
/// A window's view, as CtrlManager opens and closes it (BaseView&lt;T&gt;).
/// </summary>
public interface IView
{
    WinResurceCfg WinResCfg { get; set; }

    Transform transform { get; set; }

    GameObject gameObject { get; set; }

    TUIWindow uiWindow { get; set; }

    void Init();

    void Destroy();

    void RegisterUpdateHandler();

    void CancelUpdateHandler();

    void HandleAfterOpenView();

    void HandleBeforeCloseView();
}
