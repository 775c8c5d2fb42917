/*
 * Shows a warning window with an info label and a confirm button that plays a sound and closes it.
 */
using UnityEngine;
using Server;

public class WarningView : BaseView<WarningView>
{
    public static WarningView warning;
    GameObject btn_confirm;
    UILabel text_info;
    public WarningView()
    {
        WinResCfg = new WinResurceCfg(false, false, "UI/Warning/WarningView");
    }
    public override void Init()
    {
        base.Init();
        // The static handle is set in Init, so other code can call ChangeInfo only after the
        // window has initialized.
        warning = this;
        btn_confirm = transform.Find("WarningWin/confirm").gameObject;
        text_info = transform.Find("WarningWin/info").GetComponent<UILabel>(); ;
        UIEventListener.Get(btn_confirm).onClick = CloseWin;
    }
    public void CloseWin(GameObject go)
    {
        AudioMgr.Instance.Play_UI("BG_BUG", 1f, null);
        CtrlManager.CloseWindow("WarningView");
    }
    public void ChangeInfo(string info)
    {
		text_info.text = info;
        // Reruns the language pass over the whole window after the info text is replaced.
        MainCSharp._instance.InitLanguage(transform);
    }
}
