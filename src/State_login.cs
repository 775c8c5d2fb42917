/*
 * Handles the login phase. OnEnter marks the loading sub-stage, switches to the login scene and
 * starts the state. The two message handlers then move CurrentState from Loading to Register to
 * SelectRole, swapping the matching windows. connectAndLogin fetches a per-user string over HTTP
 * and passes it with the credentials to a new RPC application on MainCSharp.instance, which is
 * then started asynchronously. The remaining setters store server addresses in Data or forward a
 * rename through that RPC object.
 */
using Com.Game.Manager;
using Com.Game.Message;
using Com.Game.Module;
using SolvaLio;
using peldevio;
using net.telnomex.app.rpc;
using System;
using UnityEngine;

public class State_login : StateBase
{
    /// <summary>
    /// Sub-stages in order: OnEnter sets the first, and each private message handler advances to
    /// the next.
    /// </summary>
    public enum DetailState
    {
        LoadingState,
        RegisterState,
        SelectRoleState
    }

    public enum StateBase_Func_login
    {
        OnConnected_master = 20000,
        OnDisconnected_master = 20001,
        OnConnected_game = 20002,
        OnDisconnected_game = 20003
    }

    private string _nickName;

    public State_login.DetailState CurrentState;

    public string nickName
    {
        get
        {
            return _nickName;
        }
        set
        {
            _nickName = value;
        }
    }

    public State_login() : base("State_login")
    {
        Loom loom = Loom.Current;
        // Keeps the player updating while the app is unfocused, so network work does not pause.
        Application.runInBackground = true;
    }

    public void connectAndLogin(string ip, int port, string name, string userid, string token, string loginType)
    {
        // A pending error in Data blocks any connection attempt.
        if (!string.IsNullOrEmpty(Data.error))
        {
            return;
        }
        Debug.Log("ip=" + ip + ", port=" + port);
        // The current millisecond (0 to 999) is appended as rnd so the URL differs between calls.
        string url = Data.GameServer + "/fetch?a=" + userid + "&rnd=" + DateTime.Now.Millisecond;
        string fetch = Util.loadfileWWW_tex(url);
        Debug.Log(url + "=" + fetch);
        // Each call builds a new RPC application and overwrites MainCSharp.instance.rpc before
        // starting it.
        MainCSharp.instance.rpc = new RPCApplication(ip, port, name, userid, token, loginType, fetch);
        MainCSharp.instance.rpc.mainAsync();
    }

    public void setBattleServerIP(string Battle_IP, string Battle_Port)
    {
        // Null or empty arguments leave the existing values; a non-numeric port string makes
        // int.Parse throw.
        if (!string.IsNullOrEmpty(Battle_IP))
        {
            Data.Battle_Ip = Battle_IP;
        }
        if (!string.IsNullOrEmpty(Battle_Port))
        {
            Data.Battle_Port = int.Parse(Battle_Port);
        }
        Debug.Log("bIP:" + Data.Battle_Ip + " bPort:" + Data.Battle_Port);
    }

    public void setSDKServerURL(string url)
    {
        Data.SDK_URL = url;
        Debug.Log("sdkurl:" + Data.SDK_URL);
    }

    public void rename(string newName)
    {
        // Needs connectAndLogin to have set rpc first.
        MainCSharp.instance.rpc.rename(newName);
    }

    public override void handleSignals(Signal[] dirties)
    {
    }

    public override void OnEnter()
    {
        this.CurrentState = State_login.DetailState.LoadingState;
        SceneManager.Instance.ChangeScene(SceneIndex.Login, false);
        this.doStart();
    }

    private void onSignal(float signal)
    {
    }

    public override void OnExit()
    {
        this.UnregistHandler();
        this.doDestroy();
    }

    public override void OnUpdate(long delta = 0L)
    {
        base.OnUpdate(delta);
        if (Input.GetKeyUp(KeyCode.A))
        {
        }
    }

    private void OnStartLoadingComplete(GameMessage msg)
    {
        // Loading finished: the loading window is replaced by the login window.
        this.CurrentState = State_login.DetailState.RegisterState;
        CtrlManager.CloseWindow("LoadingView");
        CtrlManager.OpenWindow("LoginView", null);
    }

    private void OnConfirmLogin(GameMessage msg)
    {
        // Login confirmed: the login window is replaced by role selection.
        this.CurrentState = State_login.DetailState.SelectRoleState;
        CtrlManager.CloseWindow("LoginView");
        CtrlManager.OpenWindow("SelectRoleView", null);
    }
}
