using FixedMath;

/// <summary>
/// One touching pair found in a physics step: a trigger, or a contact with the normal pointing
/// from A to B and the overlap depth. Two manifolds of the same pair are equal in either order.
/// </summary>
public class Manifold
{
    private readonly DBody a;
    private readonly DBody b;
    private readonly bool trigger;

    public Manifold(DBody a, DBody b)
    {
        this.a = a;
        this.b = b;
        trigger = true;
    }

    public Manifold(DBody a, DBody b, Vector2F normal, Fix32 penetration)
    {
        this.a = a;
        this.b = b;
        Normal = normal;
        Penetration = penetration;
    }

    public Vector2F Normal { get; private set; }

    public Fix32 Penetration { get; private set; }

    public bool IsTrigger()
    {
        return trigger;
    }

    public DBody GetA()
    {
        return a;
    }

    public DBody GetB()
    {
        return b;
    }

    public override bool Equals(object obj)
    {
        Manifold m = obj as Manifold;
        return m != null && (m.a == a && m.b == b || m.a == b && m.b == a);
    }

    public override int GetHashCode()
    {
        return a.GetHashCode() ^ b.GetHashCode();
    }
}
