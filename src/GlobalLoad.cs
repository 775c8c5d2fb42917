/*
 * Shows a brief global loading window that waits half a second, opens "MainView", and then closes
 * itself.
 */
using UnityEngine;
using System.Collections;

public class GlobalLoad : BaseView<GlobalLoad>
{
    CoroutineManager Coroutine;

    public GlobalLoad()
    {
        Coroutine = new CoroutineManager();
        WinResCfg = new WinResurceCfg(false, false, "UI/Login/GlobalLoad");
    }

    public override void Init()
    {
        base.Init();
        // Runs on a separate CoroutineManager because this view is not itself a MonoBehaviour that
        // can run coroutines.
        Coroutine.StartCoroutine(Cor());
    }
    
    IEnumerator Cor()
    {
        yield return new WaitForSeconds(0.5f);
        CtrlManager.OpenWindow("MainView");
        
        // The main view opens before this window closes.
        CtrlManager.CloseWindow("GlobalLoad");
    }
}
