/*
 * Defines the gold shop window, which loads "UI/Shop/GoldShop" and only runs base initialization.
 */
using UnityEngine;
using Server;

public class GoldShopView : BaseView<GoldShopView>
{
    public GoldShopView()
    {
        WinResCfg = new WinResurceCfg(true, true, "UI/Shop/GoldShop");
    }

    public override void Init()
    {
        base.Init();
    }
}
