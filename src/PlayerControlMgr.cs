/// <summary>
/// Holds the unit the local player controls (the joystick asks for it on a press).
/// </summary>
public class PlayerControlMgr : SolvaLio.Singleton<PlayerControlMgr>
{
    private Units mPlayer;

    public Units GetPlayer()
    {
        return mPlayer;
    }
}
