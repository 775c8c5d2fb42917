/*
 * Defines the main menu window. On Init it subscribes to user id changes, plays a click sound and
 * caches the shared config set.
 */
using UnityEngine;
using MiniJSON;
using Server;
using peldevio.toywar;

public class MainView : BaseView<MainView> 
{
    Configs mConfigs;
	public MainView()
	{
		WinResCfg = new WinResurceCfg(true, true, "UI/MainView/MainView");
	}

	public override void Init ()
	{
		base.Init ();
        bind(UserModel.instance.idChange);
        AudioMgr.Instance.Play_UI("BG_Click", 1f, null);
        mConfigs = ConfigManager.instance.configs;
	}
    
    
}
