/*
 * Tests sign-in, game-server login, main-menu calls and the RPC services against a GameServer and
 * an HttpServer that each test starts, reading their ports once they are running. The constructor
 * points the HTTP server at the game server and registers one app id and key. It also clears
 * UserModel's static instance; Dispose clears it again after stopping both servers. Boot starts
 * the game on a new Lua VM with its settings on the HTTP server. Login then calls
 * State_login.connectAndLogin and ticks until UserModel holds the user. Await turns an Ice
 * begin/whenCompleted call into a blocking result by ticking frames until either callback runs.
 */
using System;
using System.Collections.Generic;
using net.telnomex.app.rpc;
using peldevio.toywar;
using Servers;
using UnityEngine;
using Xunit;

/// <summary>
/// Sign-in, game-server login and the main menu, and the Ice session through
/// RPCApplication's proxies, against the stand-in servers on loopback.
/// </summary>
public class LoginTests : IDisposable
{
    private const string AppId = "test-app", AppKey = "0123456789abcdef";
    private readonly GameServer game = new GameServer();
    private readonly HttpServer http = new HttpServer(null);
    private MainCSharp main;

    // UserModel keeps its instance in a protected static.
    private sealed class FreshUser : UserModel
    {
        public static void Clear()
        {
            s_instance = null;
        }
    }

    public LoginTests()
    {
        game.Start(0);
        // The HTTP service sends clients to this address, so it can only be set after game.Start
        // has fixed the port.
        http.GameServerAddress = "127.0.0.1:" + game.Port;
        http.AddApp(AppId, AppKey);
        http.Start(0);
        // Cleared so that a UserModel left over from an earlier test can't satisfy a wait on
        // UserModel.instance.id too early.
        FreshUser.Clear();
    }

    public void Dispose()
    {
        game.Stop();
        http.Stop();
        FreshUser.Clear();
    }

    /// <summary>
    /// Boots to the login screen with the settings on this test's servers, once Lua has run (its own
    /// sign-in finds its app unknown there, so only the test logs in).
    /// </summary>
    private State_login Boot()
    {
        main = Harness.BootOnNewLuaVM("http://127.0.0.1:" + http.Port);
        return (State_login)StateManager.Instance.getCurrentState();
    }

    /// <summary>What Lua does on the SDK's login success, up to the user in UserModel.</summary>
    private State_login Login(string userId)
    {
        State_login login = Boot();
        // Cleared first, because with Data.error non-empty connectAndLogin makes no connection, as
        // ConnectAndLoginBringsTheServersUserIntoUserModel shows.
        Data.error = "";
        // The token is "token-" followed by the id, for example token-u1 for u1.
        login.connectAndLogin("127.0.0.1", game.Port, "", userId, "token-" + userId, "guest");
        Assert.True(Harness.TickUntil(() => UserModel.instance.id == userId));
        return login;
    }

    private static T Await<T>(Func<Action<T>, Ice.ExceptionCallback, Ice.AsyncResult> call, out Ice.Exception error)
    {
        T result = default(T);
        Ice.Exception failed = null;
        bool done = false;
        // Both callbacks set done, so the wait ends on success or failure. On success error is
        // null; on failure the result stays default(T).
        call(r => { result = r; done = true; }, e => { failed = e; done = true; });
        Assert.True(Harness.TickUntil(() => done));
        error = failed;
        return result;
    }

    [Fact]
    public void GuestSignInGivesATokenTheServiceAccepts_AWrongKeyIsRefused()
    {
        Harness.NewRun();
        // Starts with no stored guest username or password in PlayerPrefs.
        PlayerPrefs.DeleteKey("BraneNia_username");
        PlayerPrefs.DeleteKey("BraneNia_password");
        BraneNia sdk = BraneNia.Instance;
        string userId = null, token = null, type = null, failure = null;
        sdk.onLoginSuccess = (u, t, l) => { userId = u; token = t; type = l; };
        sdk.onLoginFail = (code, message) => failure = message;
        sdk.SetConfigUrl(http.BaseUrl + "GAGameConfig.txt");
        sdk.Init(AppId, AppKey, false);
        sdk.Login(SDKLoginType.guest);
        Assert.True(Harness.TickUntil(() => userId != null || failure != null));
        Assert.Null(failure);
        Assert.Equal("guest", type);
        // The HTTP server must accept the returned token for that user, and the SDK must report
        // the same id as its account.
        Assert.True(http.IsTokenValid(userId, token));
        Assert.Equal(userId, sdk.GetAccountID());

        // The stored guest signs in again with data sealed by another key: refused, and forgotten.
        userId = null;
        sdk.Init(AppId, "fedcba9876543210", false);
        sdk.Login("guest");
        Assert.True(Harness.TickUntil(() => userId != null || failure != null));
        Assert.Null(userId);
        Assert.Contains("invalid data", failure);
        Assert.False(PlayerPrefs.HasKey("BraneNia_password"));
    }

    [Fact]
    public void ConnectAndLoginBringsTheServersUserIntoUserModel()
    {
        State_login login = Boot();
        Data.error = "error";
        login.connectAndLogin("127.0.0.1", game.Port, "", "u1", "token", "guest");
        // With Data.error set, no session is made and main.rpc stays null; the second call, after
        // clearing the error, is the one that logs in.
        Assert.Null(main.rpc);

        Data.error = "";
        login.connectAndLogin("127.0.0.1", game.Port, "", "u1", "token", "guest");
        Assert.True(Harness.TickUntil(() => UserModel.instance.id == "u1"));
        UserModel user = UserModel.instance;
        Assert.Equal("Player1", user.name);
        Assert.Equal(1000, user.getmaterial("gold"));
        Assert.Equal(300, user.getmaterial("diamond"));
        Assert.True(user.getheromodel("1").isusing);
        Assert.False(user.getheromodel("2").isusing);
        Assert.True(user.getWingModel("26").isusing);
    }

    [Fact]
    public void MainMenuCallsChangeTheUserAsTheServerSays()
    {
        Login("u1");
        List<string> sent = new List<string>();
        foreach (ClientMsg id in new[] { ClientMsg.OnChooseHeroComplete, ClientMsg.OnBuyComplete, ClientMsg.OnBuyFailed })
        {
            // Each handler records "id:Param", for example OnBuyComplete:27, so the waits below
            // can look for one specific reply.
            GameMessageManager.RegistMessage(id, m => sent.Add(id + ":" + m.Param));
        }
        StateManager.Instance.ChangeState("State_main");
        Assert.True(Harness.TickUntil(() => GameObject.Find("UI/Camera/Windows/MainView/Start") != null));
        State_main menu = (State_main)StateManager.Instance.getCurrentState();
        UserModel user = UserModel.instance;

        // Choosing hero 2 must switch the in-use flag from hero 1 to hero 2 and set Data.RoleIndex
        // to 2.
        menu.SendSelectIndex(2);
        Assert.True(Harness.TickUntil(() => sent.Contains("OnChooseHeroComplete:2")));
        Assert.True(user.getheromodel("2").isusing);
        Assert.False(user.getheromodel("1").isusing);
        Assert.Equal(2, Data.RoleIndex);

        // Buying wing 27 takes GameServer.WingPrice off the 300 diamonds but doesn't equip the
        // wing.
        menu.SendBuyIndex(27);
        Assert.True(Harness.TickUntil(() => sent.Contains("OnBuyComplete:27")));
        Assert.Equal(300 - GameServer.WingPrice, user.getmaterial("diamond"));
        Assert.False(user.getWingModel("27").isusing);

        menu.SendSelectWindIndex(27);
        Assert.True(Harness.TickUntil(() => user.getWingModel("27").isusing));
        Assert.False(user.getWingModel("26").isusing);

        menu.SendBuyIndex(27);
        // A second purchase of the wing that is already owned fails with Param 1 and charges
        // nothing more.
        Assert.True(Harness.TickUntil(() => sent.Contains("OnBuyFailed:1")));
        Assert.Equal(300 - GameServer.WingPrice, user.getmaterial("diamond"));

        // sent is cleared so the earlier OnBuyComplete messages can't match; the shop refresh then
        // reports OnBuyComplete with Param 1.
        sent.Clear();
        menu.SendGetShopData();
        Assert.True(Harness.TickUntil(() => sent.Contains("OnBuyComplete:1")));
        // The refresh leaves the chosen hero on the server: its next answer still has hero 2.
        menu.SendSelectWindIndex(26);
        Assert.True(Harness.TickUntil(() => user.getWingModel("26").isusing));
        Assert.True(user.getheromodel("2").isusing);
    }

    [Fact]
    public void APaymentEndsInOnPayFailAndGrantsNothing()
    {
        Login("u1");
        string order = null, failure = null;
        GameMessageManager.RegistMessage(ClientMsg.SdkPay, m => order = ((string[])m.Param)[0]);
        BraneNia.Instance.onPayFail += (code, message) => failure = message;
        // The order id arrives through SdkPay, and the later failure message must name that same
        // order.
        main.getorderAndPay("4", "Smith", "hero", 1, "diamond");
        Assert.True(Harness.TickUntil(() => failure != null));
        Assert.Contains(order, failure);

        // What onpaysucc would ask for: the server refuses it until billing has the order paid.
        Ice.Exception error;
        // begin_pay(4, 1) must fail with ErrUnpaid and leave hero 4 absent; after MarkPaid the
        // same call succeeds and the returned user owns a hero with confId 4.
        Await<UserNB>((cb, excb) => main.rpc.shopService.begin_pay(4, 1).whenCompleted(u => cb(u), excb), out error);
        Assert.Equal(GameServer.ErrUnpaid, Assert.IsType<AppExceptionNB>(error).id);
        Assert.Null(UserModel.instance.getheromodel("4"));
        Assert.True(game.MarkPaid(order));
        UserNB paid = Await<UserNB>((cb, excb) => main.rpc.shopService.begin_pay(4, 1).whenCompleted(u => cb(u), excb), out error);
        Assert.Null(error);
        Assert.Contains(paid.heroes.Value, h => h.confId == 4);
    }

    [Fact]
    public void AUserPushUpdatesUserModelThenSendsUpdateCoins()
    {
        Login("u1");
        int diamondsSeen = -1;
        GameMessageManager.RegistMessage(ClientMsg.MSG_UPDATE_COINS, m => diamondsSeen = UserModel.instance.getmaterial("diamond"));
        // 500 diamonds are granted on top of the starting 300. The handler must already read 800
        // when MSG_UPDATE_COINS arrives, so the model is updated before the message is sent.
        Assert.True(game.Grant("u1", "diamond", 500));
        Assert.True(Harness.TickUntil(() => diamondsSeen >= 0));
        Assert.Equal(800, diamondsSeen);
    }

    [Fact]
    public void RenameToATakenNameFailsWithTheServersException()
    {
        // Another user, "other", logs in first and its name Player1 appears in UserModel. u1
        // renaming to Player1 is then refused with NameExistException, while the new name Knight
        // goes through.
        new RPCApplication("127.0.0.1", game.Port, "", "other", "", "guest", "").mainAsync();
        Assert.True(Harness.TickUntil(() => UserModel.instance.name == "Player1"));
        State_login login = Login("u1");

        Ice.Exception error;
        Await<string>((cb, excb) => main.rpc.userService.begin_rename("Player1").whenCompleted(n => cb(n), excb), out error);
        Assert.IsType<NameExistException>(error);
        login.rename("Knight");
        Assert.True(Harness.TickUntil(() => UserModel.instance.name == "Knight"));
    }

    [Fact]
    public void JoinPushesARoomThatNotifierMergesIntoRoomModel()
    {
        Login("u1");
        ConfigManager.instance.configs.parse("1");   // as State_gaming does before the room
        RoomModel room = RoomModel.Instance;
        room.Init();
        int changes = 0;
        Action<peldevio.Signal> counted = s => changes++;
        // The listener is removed in finally, so a failed wait leaves no handler on RoomModel's
        // shared signal.
        room.heroChange.AddListener(counted);
        try
        {
            main.rpc.roomService.begin_join(1);
            Assert.True(Harness.TickUntil(() => changes > 0));
        }
        finally
        {
            room.heroChange.RemoveListener(counted);
        }
        // u1 takes seat 0, and the remaining RoomSize - 1 seats are filled with robots.
        Assert.Equal("u1", room.heroes[0]._UserId);
        Assert.Equal(game.RoomSize - 1, room.robots.Length);
    }

    [Fact]
    public void CommitAnswersWithTheRewardsOfTheResult()
    {
        Login("u1");
        BattlePlayerNB me = new BattlePlayerNB(0, "Player1", 1, 1, 0, 0, 2, 0, 0, 0, 0, 1, 0,
            new MaterialNB[0], new MaterialNB[0], new MaterialNB[0], new MaterialNB[0], "u1");
        BattleNB battle = new BattleNB(1, 1, "", 0, new[] { me }, 7, new BattlePlayerAINB[0], 4);
        Ice.Exception error;
        BattleNB result = Await<BattleNB>((cb, excb) => main.rpc.battleService.begin_commit(battle).whenCompleted(b => cb(b), excb), out error);
        Assert.Null(error);
        MaterialNB reward = result.players[0].materials[0];
        Assert.Equal("gold", reward.id);
        // The first reward must be 22 gold, from the formula 10 + 2 * 5 + 1 * 2.
        Assert.Equal(10 + 2 * 5 + 1 * 2, reward.num);
    }
}
