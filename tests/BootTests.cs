/*
 * Boots the game headlessly with Harness.Boot, advances frames through HeadlessHost and
 * Harness.TickUntil, and then checks what the running program has built: the current state, scene
 * objects found by path, the Lua manager and the registered message handlers. Each test boots
 * again before it touches StateManager, SceneManager or the message bus. Two tests disable the
 * booted MainCSharp so that only the test drives the state machine or the popups. StateA and
 * StateB write their hooks into the shared Calls list, which only the state machine test reads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The start: boot to State_login, the state machine, the message bus,
/// the popup window, and the restart and quit keys.
/// </summary>
public class BootTests
{
    /// <summary>
    /// Static because the state machine is given only type names and builds the states itself, so
    /// the test never holds a StateA or StateB instance it could ask.
    /// </summary>
    static readonly List<string> Calls = new List<string>();

    public class StateA : StateBase
    {
        public override void OnEnter() { Calls.Add("A.OnEnter"); }
        public override void OnExit() { Calls.Add("A.OnExit"); }
    }

    public class StateB : StateBase
    {
        public override void OnEnter() { Calls.Add("B.OnEnter"); }
        public override void OnExit() { Calls.Add("B.OnExit"); }
    }

    [Fact]
    public void BootReachesStateLoginWithTheLoginViewAndLua()
    {
        Harness.Boot();
        Assert.True(Harness.TickUntil(() => StateManager.Instance.getCurrentState() is State_login, 5));
        Assert.Equal("http://127.0.0.1:18080", Data.GameServer);
        Assert.True(Harness.TickUntil(() => GameObject.Find("UI/Camera/Windows/LoginView") != null, 200));
        Assert.Null(GameObject.Find("UI/Camera/Windows/StartLoading"));
        Assert.NotNull(MainCSharp.luaMgr);
        Assert.Same(LuaScriptMgr.Instance, MainCSharp.luaMgr);
    }

    [Fact]
    public void ASceneAskedForDuringALoadStartsOnceThatLoadHasEnded()
    {
        Harness.Boot();
        // Waiting for the loading screen means the next scene change is requested while the login
        // load is still running.
        Assert.True(Harness.TickUntil(() => GameObject.Find("UI/Camera/Windows/StartLoading") != null, 50));
        SceneManager.Instance.ChangeScene(SceneIndex.Main, false);
        // MainView appearing shows that the queued change ran after that load finished instead of
        // being dropped.
        Assert.True(Harness.TickUntil(() => GameObject.Find("UI/Camera/Windows/MainView") != null, 100));
        // The login load's last step (LoadSceneEnd) ran: its bundle-update handlers are gone.
        GameMessage done = GameMessageManager.GetMessage(ClientMsg.AssetBundleUpdateComplete, null);
        Assert.False(GameMessageManager.IsHandlerExists(done));
        done.Release();
    }

    [Fact]
    public void ChangeStateRunsOnExitThenOnEnterAndIgnoresUnknownNames()
    {
        // The services awake, the frame pump stopped: the state machine is driven by hand.
        Harness.Boot(main => main.enabled = false);
        StateManager states = StateManager.Instance;
        states.Enable(true);
        Calls.Clear();
        states.ChangeState(typeof(StateA).AssemblyQualifiedName);
        states.OnUpdate();
        // A name that resolves to no type leaves StateA current and adds no hook calls.
        states.ChangeState("State_nosuch");
        states.OnUpdate();
        Assert.IsType<StateA>(states.getCurrentState());
        states.ChangeState(typeof(StateB).AssemblyQualifiedName);
        // An unknown name asked for after StateB does not cancel it, and StateB still becomes
        // current.
        states.ChangeState("State_nosuch");
        states.OnUpdate();
        Assert.IsType<StateB>(states.getCurrentState());
        // Exactly these three entries: StateA exits before StateB enters, and neither unknown name
        // produced a call.
        Assert.Equal(new[] { "A.OnEnter", "A.OnExit", "B.OnEnter" }, Calls);
    }

    [Fact]
    public void DelayedMessageArrivesAfterItsDelayAndAHandlerCanUnregister()
    {
        Harness.Boot();
        List<float> arrivals = new List<float>();
        GameMessageFunc handler = null;
        handler = msg =>
        {
            arrivals.Add(Time.time);
            // The handler removes itself on its first call, so of the two delayed messages below
            // only one is delivered.
            GameMessageManager.UnRegistMessage(ClientMsg.MSG_UPDATE_COINS, handler);
        };
        GameMessageManager.RegistMessage(ClientMsg.MSG_UPDATE_COINS, handler);
        HeadlessHost.Tick();
        float sent = Time.time;
        GameMessageManager.DispatchMsg(ClientMsg.MSG_UPDATE_COINS, null, 0.5f);
        GameMessageManager.DispatchMsg(ClientMsg.MSG_UPDATE_COINS, null, 0.5f);
        // Ten frames must not cover the half-second delay, so nothing has arrived yet.
        HeadlessHost.Tick(10);
        Assert.Empty(arrivals);
        HeadlessHost.Tick(20);
        Assert.Single(arrivals);
        // Measured from just before the first send, the arrival must fall between 0.49 and 0.6
        // seconds after it.
        Assert.InRange(arrivals[0] - sent, 0.49f, 0.6f);
    }

    [Fact]
    public void PopupConfirmAndCancelReachTheirCallbacksAndClose()
    {
        Harness.Boot(main => main.enabled = false);
        List<string> answers = new List<string>();
        // ShowPopupView's callback takes a bool, which is recorded as text so that both its order
        // and its value can be checked at the end.
        CtrlManager.ShowPopupView("Quit?", PopViewType.ConfirmCancel, WindowPriority.Normal, ok => answers.Add("bool " + ok));
        Assert.Equal("Quit?", GameObject.Find("UI/Camera/Windows/PopupView/Content").GetComponent<UILabel>().text);
        Assert.True(HeadlessHost.Click("UI/Camera/Windows/PopupView/Confirm"));
        HeadlessHost.Tick();
        Assert.Null(GameObject.Find("UI/Camera/Windows/PopupView"));

        CtrlManager.ShowMsgBox("Shop", "Buy?", () => answers.Add("void"), PopViewType.ConfirmCancel, "Yes", "No", null);
        // The sixth argument becomes the Cancel button's label.
        Assert.Equal("No", GameObject.Find("UI/Camera/Windows/PopupView/Cancel/Label").GetComponent<UILabel>().text);
        Assert.True(HeadlessHost.Click("UI/Camera/Windows/PopupView/Cancel"));
        HeadlessHost.Tick();
        Assert.Null(GameObject.Find("UI/Camera/Windows/PopupView"));
        // ShowMsgBox's parameterless callback ran on Cancel, after ShowPopupView's bool callback
        // got true from Confirm.
        Assert.Equal(new[] { "bool True", "void" }, answers);
    }

    [Fact]
    public void F12BootsAgainCleanlyAndF11Quits()
    {
        MainCSharp first = Harness.Boot();
        Assert.True(Harness.TickUntil(() => MainCSharp.luaMgr != null, 200));
        StateManager firstStates = StateManager.Instance;
        LuaScriptMgr firstLua = MainCSharp.luaMgr;
        // The start scene is built again when the restart loads "start", as the example does.
        Action<string> rebuild = scene => { if (scene == "start") Program.BuildStartScene(null); };
        HeadlessHost.SceneLoaded += rebuild;
        try
        {
            string log = Harness.Logged(() =>
            {
                HeadlessHost.TapKey(KeyCode.F12);
                Assert.True(Harness.TickUntil(() => MainCSharp.instance != null && MainCSharp.instance != first, 5));
                // Unity's overloaded equality makes a destroyed object compare equal to null, so
                // this checks that the first MainCSharp was destroyed.
                Assert.True(first == null);
                // The restart builds a new StateManager, and below a new Lua manager, rather than
                // reusing the first ones.
                Assert.NotSame(firstStates, StateManager.Instance);
                Assert.True(Harness.TickUntil(() => MainCSharp.luaMgr != null && StateManager.Instance.getCurrentState() is State_login, 200));
                Assert.NotSame(firstLua, MainCSharp.luaMgr);
                Assert.True(Harness.TickUntil(() => GameObject.Find("UI/Camera/Windows/LoginView") != null, 200));
            });
            // The new VM runs Main.lua and its modules afresh, through to the end.
            Assert.Contains("Lua: Main.lua run", log);
        }
        finally
        {
            // Removed in finally so that a failed assertion does not leave the rebuild hooked into
            // later scene loads.
            HeadlessHost.SceneLoaded -= rebuild;
        }
        HeadlessHost.TapKey(KeyCode.F11);
        Assert.True(Harness.TickUntil(() => HeadlessHost.QuitRequested, 5));
    }
}
