/*
 * Loading screen view. Init stops all audio and starts the loading music; Destroy re-shows the
 * fight HUD and switches to the fight music.
 */
using UnityEngine;
using GameData;
using peldevio.common;
using  sydavan.tstd.lib.logSystem;
public class Loading : BaseView<Loading>
{
	public Loading()
    {
        WinResCfg = new WinResurceCfg(false, false, "UI/Loading/Loading");
    }
	public override void Init()
    {
		base.Init ();
		
		//暂停背景音乐
        AudioMgr.Instance.StopAll();

		//播放加载背景音乐
        AudioMgr.Instance.Play_BG("BG_Loading",1,0);
		
	}
	
	public override void Destroy()
    {

        SolvaLio.Singleton<FightMainView>.Instance.ShowOrHide(true,true);
        //暂停背景音乐
        AudioMgr.Instance.StopAll();
        //播放新的战斗背景音乐
        AudioMgr.Instance.Play_BG("BG_Fighting",1,0);
	}
}
