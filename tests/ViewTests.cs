using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The windows: CtrlManager builds each view from its prefab file and runs its Init; the
/// hero card flip runs through the tween stand-in.
/// </summary>
public class ViewTests : IDisposable
{
    public ViewTests()
    {
        // The start scene with the game's services awake but not started, so no state or scene
        // load moves the windows; the config tables loaded as the login load does.
        Harness.Boot(main => main.enabled = false);
        string xml = Path.Combine(Application.dataPath, "RawRes/Data/xml");
        BaseDataMgr.instance.InitBaseConfigData(Directory.GetFiles(xml, "*.xml").SelectMany(File.ReadAllBytes).ToArray());
    }

    public void Dispose()
    {
        CtrlManager.DestroyAllWindows();
    }

    [Fact]
    public void EveryViewOpensFromItsPrefabWithInitRun()
    {
        string[] names = { "MainView", "LoginView", "SelectRoleView", "GamingView", "ResultView", "LoadingView", "NoticeView",
            "WarningView", "GoldShopView", "DiamondsShopView", "PopupView", "Loading", "StartLoading", "GlobalLoad" };
        var windows = new System.Collections.Generic.Dictionary<string, TUIWindow>();
        foreach (string name in names)
        {
            CtrlManager.CloseWindow(name);
            TUIWindow win = null;
            string log = Harness.Logged(() => win = CtrlManager.OpenWindow(name));
            Assert.True(win != null, name + " did not open: " + log);
            Assert.DoesNotContain("Error:", log);
            Assert.Same(win.transform, CtrlManager.GetCtrl(name).transform);
            windows[name] = win;
        }
        Assert.Same(WarningView.Instance, WarningView.warning);

        // The loading bar follows the loaders' progress messages.
        GameMessageManager.ExecuteMsg(GameMessageManager.GetMessage(ClientMsg.Client_Progress_Change, new LoadingProgress(100, 40, ""), 0));
        Transform loading = CtrlManager.GetCtrl("LoadingView").transform;
        Assert.Equal("更新:40%/100%", loading.Find("ProgressNumber").GetComponent<UILabel>().text);
        Assert.True(loading.Find("Light").gameObject.activeSelf);

        // GlobalLoad hands over to the main menu after half a second and closes itself.
        Assert.True(Harness.TickUntil(() => windows["GlobalLoad"] == null, 30));
        Assert.True(windows["MainView"] != null && windows["MainView"].gameObject.activeInHierarchy);
    }

    [Fact]
    public void SelectRoleCardFlipsToTheHeroSkill()
    {
        PlayerPrefs.SetString("Language", "english");
        Transform card = CtrlManager.OpenWindow("SelectRoleView").trans.Find("Card");
        Transform description = card.Find("Description");

        SelectRoleView.RoatateUI(card.gameObject, true, "1");
        Assert.True(Harness.TickUntil(() => (card.rotation * Vector3.forward).z < -0.9999f, 60));
        Assert.True(description.gameObject.activeSelf);
        Assert.Equal("skill_2", description.Find("Icon").GetComponent<UISprite>().spriteName);
        Assert.Equal("Bloodlust: Each kill adds 5 attack and 30 rage.", description.Find("Label").GetComponent<UILabel>().text);

        SelectRoleView.RoatateUI(card.gameObject, false, "1");
        Assert.True(Harness.TickUntil(() => (card.rotation * Vector3.forward).z > 0.9999f, 60));
        Assert.False(description.gameObject.activeSelf);
    }
}
