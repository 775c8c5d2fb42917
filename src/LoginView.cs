/*
 * Runs the login window. When the user id changes to a non-empty value, it starts TalkingData
 * analytics for that account, configures the GCloudVoice engine in real-time mode, and requests
 * voice info through a Request_VoiceInfo message. It also keeps a static handle to the newest
 * instance, shows a spinning wait panel on request, and wires a test button that plays background
 * audio.
 */
using UnityEngine;
using DG.Tweening;
using peldevio;
using peldevio.toywar;

public class LoginView : BaseView<LoginView> {
    public static LoginView Inst;
    private TUIWindow win;
    public string name;
    public GameObject waitPanel;
    public GameObject sprObj;
    private Tween tween;

	public LoginView()
	{
        WinResCfg = new WinResurceCfg(true, true, "UI/Login/Login");
        // Each construction overwrites Inst, so Inst always refers to the most recently created
        // LoginView.
        Inst = this;
	}

	public override void Init()
	{
        base.Init();
        // Subscribes to idChange so that handleSignals receives it when the id changes.
        bind(UserModel.instance.idChange);
        Debug.Log("bind idchange in loginview");
        // Switches the main camera to a skybox clear.
        Camera.main.clearFlags = CameraClearFlags.Skybox;

        waitPanel = transform.Find("Waiting").gameObject;
        sprObj = transform.Find("Waiting/juhua").gameObject;
        UIEventListener.Get(transform.Find("TestBtn").gameObject).onClick = TestBtn;

        TooLs a = new TooLs();
    }


    public void RotateObj()
    {
        waitPanel.SetActive(true);
        float startRotation = sprObj.transform.rotation.z;
        // Tweens a local value from the z component of sprObj's rotation quaternion to -720 over 2
        // seconds at linear speed. Each update writes that value as the z Euler angle, which gives
        // about two full turns. When the tween completes, the wait panel is hidden again.
        tween = DOTween.To(()=> { return startRotation; }, x => startRotation = x, -720f, 2f)
            .SetEase(Ease.Linear).OnUpdate(()=>
            {
                sprObj.transform.eulerAngles = new Vector3(0, 0, startRotation);
            });
        tween.OnComplete(()=> { waitPanel.SetActive(false); });
    }

    public void TestBtn(GameObject go)
    {
        Debug.Log(1);
        AudioMgr.Instance.Play_BG("BG_Loading", 1, 0);
    }

    public void OnConfirm(string IP, int Port, string _name)
    {
        // Only the name is stored; the IP and Port arguments are not used.
        name = _name;
    }

    public override void handleSignals(Signal[] dirties)
    {
        Debug.Log("loginview handleSig..."+dirties.Length);
        foreach (Signal s in dirties)
        {
            Debug.Log("single " + s.ToString());
            // Only the idChange signal is acted on; any other dirty signal is just logged.
            if (s == UserModel.instance.idChange)
            {
                Debug.Log("loginview idChange: " + UserModel.instance.id);
                // An empty id skips the analytics and voice setup entirely.
                if (UserModel.instance.id!=string.Empty)
                {
                    TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", ChannelType.TapTap.ToString());
                    TDGAAccount.SetAccount(UserModel.instance.id);
                    TDGAAccount.Account.SetAccountType(AccountType.ANONYMOUS);
                    TDGAAccount.Account.SetAccountName(UserModel.instance.name);

                    gcloud_voice.GCloudVoice.GetEngine().SetServerInfo("udp://br.voice.gcloudcs.com:8700");
                    gcloud_voice.GCloudVoice.GetEngine().SetAppInfo("YOUR_GCLOUD_APP_ID", "YOUR_GCLOUD_APP_KEY", UserModel.instance.id);
                    // The server and app info are set before Init, and the mode and volumes are
                    // set after it.
                    gcloud_voice.GCloudVoice.GetEngine().Init();
                    gcloud_voice.GCloudVoice.GetEngine().SetMode(gcloud_voice.GCloudVoiceMode.RealTime);
                    gcloud_voice.GCloudVoice.GetEngine().SetMicVolume(600);
                    gcloud_voice.GCloudVoice.GetEngine().SetSpeakerVolume(600);
                    GameMessage gm = GameMessageManager.GetMessage(ClientMsg.Request_VoiceInfo, null);
                    GameMessageManager.DispatchMsg(gm);
                }
            }
        }
    }

    public override void Destroy()
    {
        // Only the wait tween is stopped here; base.Destroy is not called.
        tween.Kill();
    }
}
