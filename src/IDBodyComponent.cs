using FixedMath;

/// <summary>
/// The game object behind a DBody that can take damage; type tells the kind of hit.
/// </summary>
public interface IDBodyComponent
{
    Fix32 Hurt(Fix32 harm, IDBodyComponent c, int type);
}
