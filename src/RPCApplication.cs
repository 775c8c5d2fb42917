using System;
using System.Threading;
using net.telnomex.app.rpc;
using peldevio;
using peldevio.toywar;
using UnityEngine;

/// <summary>
/// The game-server session: connects to the SessionFactory at ip:port, logs in (sdkLogin with a
/// token, login without), keeps the session's service proxies, merges the user into UserModel and
/// registers a NotifierI on the same connection so the server's pushes reach the models. The
/// communicator's dispatcher hands every reply callback (the game's whenCompleted callbacks too) and
/// every server call to the main thread through Loom.
/// </summary>
public class RPCApplication
{
    const int KeepAliveMs = 10000;

    public UserServicePrx userService;
    public ShopServicePrx shopService;
    public RoomServicePrx roomService;
    public BattleServicePrx battleService;

    private readonly string mIp;
    private readonly int mPort;
    private readonly string mName;
    private readonly string mUserId;
    private readonly string mToken;
    private readonly string mLoginType;
    private readonly string mFetch;
    private Ice.Communicator mCommunicator;
    private SessionServicePrx mSessionService;
    private Timer mKeepAlive;

    public RPCApplication(string ip, int port, string name, string userid, string token, string loginType, string fetch)
    {
        mIp = ip;
        mPort = port;
        mName = name;
        mUserId = userid;
        mToken = token;
        mLoginType = loginType;
        mFetch = fetch;
    }

    public void mainAsync()
    {
        Debug.Log("rpc connect " + mIp + ":" + mPort + " user " + mUserId + " (" + mName + ", " + mLoginType + ")");
        try
        {
            Ice.InitializationData initData = new Ice.InitializationData();
            initData.dispatcher = (call, con) => Loom.QueueOnMainThread(call);
            mCommunicator = Ice.Util.initialize(initData);
            SessionFactoryPrx factory = SessionFactoryPrxHelper.uncheckedCast(
                mCommunicator.stringToProxy("SessionFactory:tcp -h " + mIp + " -p " + mPort));
            Ice.ObjectAdapter adapter = mCommunicator.createObjectAdapter("");
            adapter.add(new NotifierI(), Ice.Util.stringToIdentity("Notifier"));
            adapter.activate();
            factory.ice_getConnection().setAdapter(adapter);

            if (string.IsNullOrEmpty(mToken))
            {
                factory.begin_login(mUserId).whenCompleted(OnLogin, OnError);
            }
            else
            {
                factory.begin_sdkLogin(mUserId, mToken, mLoginType).whenCompleted(OnLogin, OnError);
            }
        }
        catch (Ice.Exception e)
        {
            OnError(e);
        }
    }

    public void rename(string newName)
    {
        userService.begin_rename(newName).whenCompleted((string name) =>
        {
            UserModel.instance.name = name;
            Debug.Log("rpc renamed to " + name);
        }, OnError);
    }

    void OnLogin(SessionNB session)
    {
        mSessionService = session.sessionService;
        userService = session.userService;
        shopService = session.shopService;
        roomService = session.roomService;
        battleService = session.battleService;
        mKeepAlive = new Timer(_ => mSessionService.begin_ping(), null, KeepAliveMs, KeepAliveMs);
        UserModel.instance.merge(session.user);
        Debug.Log("rpc logged in as " + UserModel.instance.id);
    }

    void OnError(Ice.Exception e)
    {
        Debug.LogError("rpc error: " + e.ice_name() + " " + e.Message);
    }
}
