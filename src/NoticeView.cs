using UnityEngine;

/// <summary>
/// Notice window with no behaviour beyond the base view.
/// </summary>
public class NoticeView : BaseView<NoticeView>
{
    public NoticeView()
    {
        WinResCfg = new WinResurceCfg(true, true, "UI/NoticeView/NoticeView");
    }

    public override void Init()
    {
        base.Init();
    }
}
