/// <summary>
/// The global services, in the order MainCSharp creates and updates them.
/// </summary>
public enum EGlobalComServer
{
    UIManager,
    StateManager,
    SceneManager,
    GameMessageManager,
    TaskManager,
    ResourceManager,
    NetWorkHelper,
}
