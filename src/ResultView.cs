/*
 * Drives the result screen. The constructor points at the result UI resource. Init binds the chat
 * window's two buttons to OnBtnOk and OnBtnCancel, then marks the view valid. Only the OK button
 * does visible work: it writes a log line.
 */
using UnityEngine;

public class ResultView : BaseView<ResultView>
{
    UIGrid btnGrid;
    GameObject btnOK;
    GameObject btnCancel;
    UILabel textOK;
    UILabel textCancel;
    UILabel content;
    UILabel title;
    /// <summary>
    /// Set at the end of Init; RefreshUI checks it before touching any widgets.
    /// </summary>
    bool valid;


    public ResultView()
    {
        WinResCfg = new WinResurceCfg(false, false, "UI/Result");
    }

    public override void Init()
    {
        base.Init();

        // Find returns null if the path is missing, and the .gameObject access then throws, so
        // Init needs both child paths in the prefab.
        btnOK = transform.Find("Chat Window/btntest").gameObject;
        btnCancel = transform.Find("Chat Window/btntestprv").gameObject;

        UIEventListener.Get(btnOK).onClick = OnBtnOk;
        UIEventListener.Get(btnCancel).onClick = OnBtnCancel;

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
        Debug.Log("onBtnResult...");
    }
}
