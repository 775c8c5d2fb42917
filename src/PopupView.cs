/*
 * Implements the shared confirm/cancel popup. SetPopupParam stores the text, layout type and
 * callbacks, sets the window priority, and redraws. Clicking either button closes the "PopupView"
 * window and then invokes the stored callbacks, passing true for confirm and false for cancel.
 * PopViewParam carries these settings, and PopViewTask declares a coroutine-style task over a
 * param and the view.
 */
using System;
using System.Collections;
using UnityEngine;

public class PopViewParam
{
    public string Content;
    public PopViewType ViewType;
    public Action<bool> Callback_bool;
    public Action Callback_void;

    public PopViewParam()
    {
        
    }

    public PopViewParam(string content, PopViewType type, Action<bool> callback_bool = null, Action callback_void = null, PopViewTask popViewTask = null)
    {
        Content = content;
        ViewType = type;
        Callback_bool = callback_bool;
        // The popViewTask argument is accepted but not stored.
        Callback_void = callback_void;
    }
}

public abstract class PopViewTask
{
    public abstract IEnumerator Run(PopViewParam param, PopupView view);
}


public class PopupView : BaseView<PopupView>
{
    UILabel content;
    Transform confirmBtn;
    GameObject cancelBtn;
    PopViewParam popupParam;

    public PopupView()
    {
        WinResCfg = new WinResurceCfg(false, false, "UI/PopupWindow/NormalView");
    }

    public override void Init()
    {
        base.Init();
        content = transform.Find("Content").GetComponent<UILabel>();
        confirmBtn = transform.Find("Confirm");
        cancelBtn = transform.Find("Cancel").gameObject;

        UIEventListener.Get(confirmBtn.gameObject).onClick = OnConfirmBeClick;
        UIEventListener.Get(cancelBtn).onClick = OnCancelBeClick;
        AnimationRoot = gameObject;
    }

    public override void RefreshUI()
    {
        base.RefreshUI();

        content.text = popupParam.Content;
		
        // Confirm-only popups center the confirm button and hide cancel. Other types place confirm
        // at x = -125 with cancel shown beside it.
        if (popupParam.ViewType == PopViewType.Confirm)
        {
            confirmBtn.localPosition = new Vector3(0, -90f, 0);
            cancelBtn.SetActive(false);
        }
        else
        {
            confirmBtn.localPosition = new Vector3(-125f, -90f, 0f);
            cancelBtn.SetActive(true);
        }
    }

    public void SetPopupParam(string content, PopViewType type, WindowPriority priority, Action<bool> callback_bool = null, Action callback_void = null, PopViewTask popViewTask = null)
    {
        // New content is accepted only while the window priority is High or Normal. The priority
        // is then replaced by the caller's value, and that value decides whether the next call is
        // accepted.
        if (uiWindow.DataCfg.WinPriority == WindowPriority.High || uiWindow.DataCfg.WinPriority == WindowPriority.Normal)
        {
            popupParam = new PopViewParam(content, type, callback_bool, callback_void, popViewTask);
            uiWindow.DataCfg.WinPriority = priority;
            RefreshUI();
        }
    }

    public override void HandleBeforeCloseView()
    {
        base.HandleBeforeCloseView();
    }

    public override void HandleAfterOpenView()
    {
        base.HandleAfterOpenView();
    }

    void OnConfirmBeClick(GameObject go = null)
    {
        CallBack(true);

        AudioMgr.Instance.Play_UI("UI_Sound_Click", 1f, go.transform);
    }

    void OnCancelBeClick(GameObject go = null)
    {
        CallBack(false);

        AudioMgr.Instance.Play_UI("UI_Sound_Close", 1f, go.transform);
    }

    void CallBack(bool isConfirmBtn)
    {
        // The window closes before the callbacks run. The void callback runs first, then the bool
        // callback with the button's result.
        CtrlManager.CloseWindow("PopupView");

        PopViewParam param = popupParam;
        if (param.Callback_void != null)
        {
            param.Callback_void();
        }

        if (param.Callback_bool != null)
        {
            param.Callback_bool(isConfirmBtn);
        }
    }
}
