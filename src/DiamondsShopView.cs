/*
 * Defines the diamond shop window, which loads the "UI/Shop/DiamondsShop" resource and adds
 * nothing beyond base initialization.
 */
using UnityEngine;
using Server;
using TABDemo;

public class DiamondsShopView : BaseView<DiamondsShopView>
{
    public DiamondsShopView()
    {
        WinResCfg = new WinResurceCfg(true, true, "UI/Shop/DiamondsShop");
    }

    public override void Init()
    {
        base.Init();
    }
}
