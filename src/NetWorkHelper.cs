using peldevio;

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
    }

    public void OnStart() { }

    public void OnUpdate() { }

    public void OnDestroy() { }

    public void Enable(bool b) { }

    public void OnRestart() { }

    public void OnApplicationQuit() { }

    public void OnApplicationFocus(bool isFocus) { }
}
