/*
 * Shows a notice window that subscribes in Init to the NOTICEVIEW message, stores each notice it
 * receives and copies its title and text into two labels. The subscription is removed in Destroy.
 */
using UnityEngine;

/// <summary>
/// Notice window that shows the title and text of the NOTICEVIEW message, whose Param is a
/// NoticeViewStruct.
/// </summary>
public class NoticeView : BaseView<NoticeView>
{
    UILabel title;
    UILabel text;
    NoticeViewStruct notice;

    public NoticeView()
    {
        WinResCfg = new WinResurceCfg(true, true, "UI/NoticeView/NoticeView");
    }

    public override void Init()
    {
        base.Init();
        GameMessageManager.RegistMessage(ClientMsg.NOTICEVIEW, OnNotice);

        title = transform.FindChild("Title").GetComponent<UILabel>();
        text = transform.FindChild("Text").GetComponent<UILabel>();
    }

    public override void Destroy()
    {
        base.Destroy();
        GameMessageManager.UnRegistMessage(ClientMsg.NOTICEVIEW, OnNotice);
    }

    void OnNotice(GameMessage msg)
    {
        // Each message replaces the previous notice, so only the latest one is shown.
        notice = (NoticeViewStruct)msg.Param;
        RefreshUI();
    }

    public override void RefreshUI()
    {
        // This requires a notice from a message, since notice is unset until OnNotice runs.
        title.text = notice.title;
        text.text = notice.text;
    }
}
