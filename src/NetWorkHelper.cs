using peldevio;
using UnityEngine;

/// <summary>
/// The network clients (RPCApplication over Ice, the lockstep relay over UDP) answer on their own
/// threads and hand their results to the main thread through peldevio.Loom; NetWorkHelper makes
/// that pump at boot, on the main thread, before any answer can arrive.
/// </summary>
public class NetWorkHelper : IGlobalComServer
{
    public void OnAwake()
    {
        Loom loom = Loom.Current;
        Debug.Log("NetWorkHelper: created");
    }

    /// <summary>
    /// MainCSharp has read the server settings (IPTap.txt) into Data by now.
    /// </summary>
    public void OnStart()
    {
        Debug.Log("NetWorkHelper: started, game server " + Data.GameServer + ", lockstep " + Data.Frame + ", update " + Data.UpdataUrl);
    }

    public void OnUpdate() { }

    public void OnDestroy() { }

    public void Enable(bool b) { }

    public void OnRestart() { }

    public void OnApplicationQuit() { }

    public void OnApplicationFocus(bool isFocus) { }
}
