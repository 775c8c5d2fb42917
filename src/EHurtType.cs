/// <summary>
/// What a hit came from: the spinning sword (0, SwordComponent), the shrinking zone (2, GameModeBR),
/// a whirlwind or a dash.
/// </summary>
public enum EHurtType
{
    Sword = 0,
    Shrink = 2,
    WindChop,
    Dash,
}
