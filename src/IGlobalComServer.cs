/// <summary>
/// A global service that MainCSharp creates at boot and drives through Unity's callbacks.
/// </summary>
public interface IGlobalComServer
{
    void OnAwake();
    void OnStart();
    void OnUpdate();
    void OnDestroy();
    void Enable(bool b);
    void OnRestart();
    void OnApplicationQuit();
    void OnApplicationFocus(bool isFocus);
}
