/*
 * Drives the loading screen from Client_Progress_Change messages, whose Param is a
 * LoadingProgress. Each message replaces the stored progress and redraws the bar, the percent
 * label and a light marker that follows the fill edge. The subscription made in Init is removed in
 * Destroy.
 */
using UnityEngine;

public class LoadingView : BaseView<LoadingView>
{
    UISprite progressBar;
    UILabel progressNumber;
    Transform progressLight;
    LoadingProgress progress;

	public LoadingView()
	{
        WinResCfg = new WinResurceCfg(false, false, "UI/Login/Loading");
	}

	public override void Init ()
	{
		base.Init ();
		GameMessageManager.RegistMessage(ClientMsg.Client_Progress_Change, OnProgressChange);

        progressBar = transform.FindChild("ProgressBar").GetComponent<UISprite>();
        progressNumber = transform.FindChild("ProgressNumber").GetComponent<UILabel>();
        progressLight = transform.FindChild("Light");
        // The light stays hidden until the bar first shows progress above zero.
        progressLight.gameObject.SetActive(false);

        AnimationRoot = gameObject;
	}

    public override void Destroy()
    {
        base.Destroy();
        GameMessageManager.UnRegistMessage(ClientMsg.Client_Progress_Change, OnProgressChange);
    }

    void OnProgressChange(GameMessage msg)
    {
        progress = (LoadingProgress)msg.Param;
        RefreshUI();
    }

    public override void RefreshUI()
    {
        // The fill is currentProgress divided by totalProgress. The percent label truncates this
        // value, so 0.999 shows as 99.
        progressBar.fillAmount = progress.currentProgress / progress.totalProgress;
        progressNumber.text = string.Format("更新:{0}%/100%", (int)(progressBar.fillAmount * 100f));
        // Maps the fill onto the bar's local x range. A fill of 0 gives -468, 0.5 gives 8, and 1
        // gives 484.
        float currentPosX = progressBar.fillAmount * 952f - 468f;
        progressLight.localPosition = new Vector3(currentPosX, progressLight.localPosition.y, 0f);
        if (progressBar.fillAmount > 0f && !progressLight.gameObject.activeSelf)
            progressLight.gameObject.SetActive(true);
    }
}
