using System;
using LuaInterface;
using UnityEngine;
using Xunit;

/// <summary>
/// Lua: a game state written in Lua (Assets/Lua/Logic/TestLuaState.lua) calls C# through
/// the wraps; a wrong call is a Lua error the script catches; DelegateFactory makes a Lua function
/// a C# delegate.
/// </summary>
public class LuaTests : IDisposable
{
    readonly int map = Data.map;
    readonly EGameMode mode = Data.mode;
    readonly float speed = Data.speed;
    readonly string error = Data.error;
    readonly string sdkUrl = Data.SDK_URL;

    public class Idle : StateBase
    {
    }

    public LuaTests()
    {
        // The game boots and starts Lua as it does (Main.lua loads the tables); the settings send the
        // sign-in to a closed port, so the login stays in State_login.
        Harness.Boot();
        HeadlessHost.Tick();
        Data.GameServer = "http://127.0.0.1:1";
        Assert.True(Harness.TickUntil(() => MainCSharp.luaMgr != null, 200));
    }

    public void Dispose()
    {
        Data.map = map;
        Data.mode = mode;
        Data.speed = speed;
        Data.error = error;
        Data.SDK_URL = sdkUrl;
    }

    [Fact]
    public void LuaStateCallsCSharpThroughTheWraps()
    {
        StateManager states = StateManager.Instance;
        states.ChangeState("TestLuaState");
        HeadlessHost.Tick();
        Assert.IsType<State_luaState>(states.getCurrentState());
        Assert.Equal(map + 1, Data.map);
        Assert.Equal(EGameMode.BR, Data.mode);
        Assert.Equal(speed + 1, Data.speed);
        // ChangeState called without its name: a Lua error, caught by the script's pcall.
        Assert.Contains("expected 2 arguments, got 1", Data.error);
        HeadlessHost.Tick(2);
        Assert.Equal(speed + 3, Data.speed);

        Configs cfg = ScriptableObject.CreateInstance<Configs>();
        BattleConfig battle = new BattleConfig();
        cfg.battle = battle;
        GameMessageManager.DispatchMsg(GameMessage.CreateMessage(GameMessageType.Client, (int)ClientC2C.UI_Para, cfg));
        HeadlessHost.Tick();
        Assert.Null(cfg.battle);
        Assert.Equal("The poison zone is closing in!", Data.SDK_URL);

        states.ChangeState(typeof(Idle).AssemblyQualifiedName);
        HeadlessHost.Tick();
        Assert.Same(battle, cfg.battle);
        Assert.Equal(speed + 4, Data.speed);
        GameMessageManager.DispatchMsg(GameMessage.CreateMessage(GameMessageType.Client, (int)ClientC2C.UI_Para, cfg));
        HeadlessHost.Tick();
        Assert.Same(battle, cfg.battle);
    }

    [Fact]
    public void DelegateFactoryMakesALuaFunctionADelegate()
    {
        LuaFunction onClick = (LuaFunction)LuaScriptMgr.Instance.DoFile("Logic.TestLuaState")[0];
        GameObject button = new GameObject("Button");
        UIEventListener.Get(button).onClick = (UIEventListener.VoidDelegate)DelegateFactory.CreateDelegate(typeof(UIEventListener.VoidDelegate), onClick);
        HeadlessHost.Click("Button");
        Assert.Equal("clicked Button (UnityEngine.GameObject)", Data.error);
    }
}
