/*
 * Drives the in-game screen. The constructor sets where its UI resource loads from. Init finds two
 * buttons under the chat window, wires their click handlers, and sets the valid flag. RefreshUI
 * checks that flag.
 */
using UnityEngine;

public class GamingView : BaseView<GamingView>
{
    UIGrid btnGrid;
    GameObject btnOK;
    GameObject btnCancel;
    UILabel textOK;
    UILabel textCancel;
    UILabel content;
    UILabel title;
    /// <summary>
    /// Becomes true only at the end of Init, so RefreshUI does nothing if called before Init.
    /// </summary>
    bool valid;


    public GamingView()
    {
        WinResCfg = new WinResurceCfg(false, false, "UI/Gaming");
    }

    public override void Init()
    {
        base.Init();

        btnOK = transform.Find("Chat Window/btntest").gameObject;
        btnCancel = transform.Find("Chat Window/btntestprv").gameObject;

        UIEventListener.Get(btnOK).onClick = OnBtnOk;
        UIEventListener.Get(btnCancel).onClick = OnBtnCancel;
        // Animations for this view play on its own GameObject.
        base.AnimationRoot = base.gameObject;
        valid = true;
    }

    public override void RegisterUpdateHandler()
    {

    }

    public override void CancelUpdateHandler()
    {

    }

    public override void RefreshUI()
    {
        if (valid)
        {

        }
    }

    void OnBtnCancel(GameObject button = null)
    {

    }

    void OnBtnOk(GameObject obj = null)
    {

    }
}
