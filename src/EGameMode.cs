/// <summary>
/// Battle modes; the value indexes GameModeMgr's creators. SP is the HUD's name for the crown mode
/// (GameModeChaotic): ranking list, match timer and crown countdown.
/// </summary>
public enum EGameMode
{
    Chaotic = 0,
    BR = 1,
    SP = Chaotic,
}
