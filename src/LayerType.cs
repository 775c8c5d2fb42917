/// <summary>
/// Physics layer of a DBody. Player and Block share a value: heroes are on the Player layer, and
/// the sword and dash code take Block hits as hero hits. FractComponent collides with layer 0.
/// </summary>
public enum LayerType
{
    Player = 0,
    Block = 0,
    Sword = 1,
    Fract = 2,
    FractAttract = 3,
    GrassBox = 4,
    PlayerDetect = 5,
    TreasureBox = 6,
}
