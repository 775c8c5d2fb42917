using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using FixedMath;
using net.telnomex.app.rpc;
using peldevio.toywar;
using Servers;
using UnityEngine;

/// <summary>
/// Runs the game in a test as the start does (example/Program.cs builds the start scene) on a
/// fresh engine, then frames until a condition holds.
/// </summary>
static class Harness
{
    /// <summary>
    /// Builds the start scene (UI, HUD, Main with MainCSharp and Main/AudioRoot's pools) on a fresh
    /// engine, with no message handlers left from an earlier boot; the inspector callback sets
    /// MainCSharp's fields before its Awake runs.
    /// </summary>
    public static MainCSharp Boot(Action<MainCSharp> inspector = null)
    {
        NewRun();
        return Program.BuildStartScene(inspector);
    }

    /// <summary>
    /// What a new run of the game starts from: a fresh engine, no message handlers, and no SDK
    /// object (made once per run; Reset destroyed the last one, which its static still holds).
    /// </summary>
    public static void NewRun()
    {
        HeadlessHost.Reset();
        GameMessageManager.ClearAllMessage();
        typeof(BraneNia).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    /// <summary>
    /// Ticks frames until done() holds (true) or maxFrames have run (false). sleepMs lets replies
    /// from servers on other threads arrive between frames.
    /// </summary>
    public static bool TickUntil(Func<bool> done, int maxFrames = 900, int sleepMs = 2)
    {
        for (int i = 0; i < maxFrames; i++)
        {
            if (done())
            {
                return true;
            }
            HeadlessHost.Tick();
            if (sleepMs > 0)
            {
                Thread.Sleep(sleepMs);
            }
        }
        return done();
    }

    /// <summary>
    /// Boots a new run on a new Lua VM (so Main.lua's modules run again) with the settings' game
    /// server (the sign-in service) at gameServer, until Lua has run in the login state.
    /// </summary>
    public static MainCSharp BootOnNewLuaVM(string gameServer)
    {
        Data.shopitems = null;
        if (LuaScriptMgr.Instance != null)
        {
            LuaScriptMgr.Instance.Destroy();
            MainCSharp.luaMgr = null;
        }
        MainCSharp main = Boot();
        HeadlessHost.Tick();
        Data.GameServer = gameServer;
        if (!TickUntil(() => Data.shopitems != null && StateManager.Instance.getCurrentState() is State_login)) throw new TimeoutException("lua");
        return main;
    }

    private static int sUsers;

    /// <summary>
    /// Boots to the login screen (the game's own sign-in finds no server) and logs user in to the
    /// game-server stand-in through RPCApplication, as the sign-in's success does, until UserModel has it.
    /// </summary>
    public static void Login(GameServer server, string user, Action<MainCSharp> inspector = null)
    {
        Boot(inspector);
        // The settings are read in the first frame; Login.lua's sign-in then finds no server.
        HeadlessHost.Tick();
        Data.GameServer = "http://127.0.0.1:9";
        if (!TickUntil(() => GameObject.Find("LoginView") != null, 600, 0)) throw new TimeoutException("login view");
        MainCSharp.instance.rpc = new RPCApplication("127.0.0.1", server.Port, user, user, "", "guest", "");
        MainCSharp.instance.rpc.mainAsync();
        if (!TickUntil(() => UserModel.instance.id == user, 600, 5)) throw new TimeoutException("login");
    }

    /// <summary>Login, then State_main until the main view is open.</summary>
    public static void MainMenu(GameServer server, string user, Action<MainCSharp> inspector = null)
    {
        Login(server, user, inspector);
        StateManager.Instance.ChangeState("State_main");
        if (!TickUntil(() => GameObject.Find("MainView/Start") != null, 300, 0)) throw new TimeoutException("main view");
    }

    public static IGameMode Game
    {
        get { return ACSingleton<GameModeMgr>.instance.game; }
    }

    /// <summary>
    /// A battle for the rule tests in local lockstep (MainCSharp.dontUseLockstepSvr: one frame per
    /// Tick, no relay) without robots (noAI): logs in to the game server, enters the battle of mode,
    /// lets scene() place the scene's objects once the mode is up, and takes the room as a push of
    /// the server is taken (RoomModel.merge, then the state's handleSignals), with the local player
    /// (hero 1, the account's first) in seat 0, heroes of the given rows in seats 1.. and the given
    /// seed; the server's own push, when it comes, finds the seats taken. Returns once the player's
    /// rebirth command has put it in battle; in crown mode the other seats wait for Join.
    /// </summary>
    public static void Battle(GameServer server, EGameMode mode, int seed, Action<MainCSharp> inspector, Action scene, params int[] seats)
    {
        Battle(server, 1, mode, seed, inspector, scene, seats);
    }

    /// <summary>The same with the player's hero (its row) chosen in the main menu first.</summary>
    public static void Battle(GameServer server, int hero, EGameMode mode, int seed, Action<MainCSharp> inspector, Action scene, params int[] seats)
    {
        string user = "p" + ++sUsers;
        MainMenu(server, user, m => { m.dontUseLockstepSvr = true; m.noAI = true; inspector?.Invoke(m); });
        Data.RoleIndex = 0;
        ((State_main)StateManager.Instance.getCurrentState()).SendSelectIndex(hero);
        if (!TickUntil(() => Data.RoleIndex == hero, 300, 5)) throw new TimeoutException("hero");
        Data.map = mode == EGameMode.BR ? 6 : 5;
        Data.mode = mode;
        IGameMode before = Game;
        StateManager.Instance.ChangeState("State_gaming");
        if (!TickUntil(() => Game != before, 300, 0)) throw new TimeoutException("mode");
        scene?.Invoke();
        HeadlessHost.Tick();
        // The player's start needs the HUD, which opens a few frames on: battle-royale starts every
        // seat on the push, so that waits for it (the server's push may come first, and its seed
        // with it); in crown mode the player's rebirth command waits instead.
        Func<bool> hud = () => GameObject.Find("UI/Camera/Windows/FightMainView") != null;
        bool br = mode == EGameMode.BR;
        if (br && !TickUntil(hud, 60, 0)) throw new TimeoutException("hud");
        MaterialNB[] none = new MaterialNB[0];
        BattlePlayerNB[] players = new[] { 1 }.Concat(seats).Select((conf, i) => new BattlePlayerNB(i, "P" + i, i == 0 ? hero : conf, i == 0 ? 1 : 0,
            i, 0, 0, 0, 0, 0, 0, 0, 0, none, none, none, none, i == 0 ? user : "s" + i)).ToArray();
        RoomModel.Instance.merge(new BattleNB(1, Data.map, "", 0, players, seed, new BattlePlayerAINB[0], 4));
        StateManager.Instance.getCurrentState().handleSignals(new[] { RoomModel.Instance.heroChange });
        Game.player.enableInput = br;
        if (!TickUntil(hud, 60, 0)) throw new TimeoutException("hud");
        Game.player.enableInput = true;
        if (!TickUntil(() => Game.player != null && Game.player.state.IsOnBattle(), 60, 0)) throw new TimeoutException("rebirth");
    }

    /// <summary>Starts a waiting seat as its rebirth command does and puts it at pos.</summary>
    public static ObjBehavior Join(int seat, Vector2F pos)
    {
        ObjBehavior h = Game.heroes[seat];
        h.ChangeState(ObjBehavior.EState.OnBattleStart);
        Place(h, pos);
        return h;
    }

    /// <summary>Puts a hero at pos; only while its sword is down (invincible start, dizzy, ...), as the sword body follows by steps.</summary>
    public static void Place(ObjBehavior h, Vector2F pos)
    {
        ((DCircleCollider)h.body.Collider).SetPosition(pos);
        h.body.Position = pos;
        h.body.Velocity = Vector2F.Zero;
    }

    /// <summary>Runs frames (one lockstep frame each) until done() holds or max frames ran.</summary>
    public static bool Frames(Func<bool> done, int max)
    {
        return TickUntil(done, max, 0);
    }

    /// <summary>Holds the move joystick towards target until done() holds, then lets go.</summary>
    public static bool WalkTo(Func<Vector2F> target, Func<bool> done, int max = 600)
    {
        bool ok = TickUntil(() =>
        {
            Vector2F d = target() - Game.player.body.Position;
            d.Normalize();
            HeadlessHost.SetJoystick("MoveJoystick", new Vector2((float)d.x, (float)d.y));
            return done();
        }, max, 0);
        HeadlessHost.SetJoystick("MoveJoystick", Vector2.zero);
        HeadlessHost.Tick();
        return ok;
    }

    /// <summary>The pooled fragments of prefab name (valid: on the ground and not taken).</summary>
    public static FractComponent[] Fracts(string name)
    {
        return GameObject.Find("MapManager").GetComponentsInChildren<FractComponent>(true).Where(f => f.name == name).ToArray();
    }

    /// <summary>Ends a running battle by its own path (FORCE_QUIT to the result).</summary>
    public static void EndBattle()
    {
        if (Data.currstate == "State_gaming")
        {
            LockStepMain.FORCE_QUIT = true;
            TickUntil(() => StateManager.Instance.getCurrentState() is State_result, 300, 0);
        }
        LockStepMain.instance.Shutdown();
    }

    /// <summary>
    /// What the game logs (the engine's Debug goes to the console) while act runs.
    /// </summary>
    public static string Logged(Action act)
    {
        return Logged(log => act());
    }

    /// <summary>The same, where act can read what is logged so far.</summary>
    public static string Logged(Action<System.IO.StringWriter> act)
    {
        System.IO.TextWriter console = Console.Out;
        System.IO.StringWriter log = new System.IO.StringWriter();
        Console.SetOut(log);
        try
        {
            act(log);
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
