/*
 * Tests this circle against the other collider shapes and returns a Manifold for each hit.
 * GetContainer builds a new box from the centre minus and plus the radius on every call. So a
 * changed Radius or centre shows in the next grid placement. Circle-to-circle and circle-to-box
 * hits are computed here. A line is left to the line collider, and trigger pairs get a manifold
 * with no normal.
 */
using FixedMath;

/// <summary>
/// Circle shape. Contact normals point from this circle to the other shape.
/// </summary>
public class DCircleCollider : DCollider
{
    private Vector2F center;
    private Fix32 radius;

    public DCircleCollider(Vector2F center, Fix32 radius) : base(ColliderType.Circle)
    {
        this.center = center;
        this.radius = radius;
    }

    public Fix32 Radius
    {
        get { return radius; }
        set { radius = value; }
    }

    public void SetPosition(Vector2F position)
    {
        center = position;
    }

    public override Vector2F GetPosition()
    {
        return center;
    }

    public override DBoxCollider GetContainer()
    {
        return new DBoxCollider(center - new Vector2F(radius), center + new Vector2F(radius));
    }

    public override void Transform(Vector2F translation)
    {
        center += translation;
    }

    public override bool Intersects(DCircleCollider other, out Manifold intersection)
    {
        intersection = null;
        if (!Enable || !other.Enable)
        {
            return false;
        }
        Vector2F d = other.center - center;
        Fix32 r = radius + other.radius;
        // Squared distances are compared so the square root is taken only for real contacts. Radii
        // 1 and 2 with centres 3 apart give 9 against 9, which counts as a touch with penetration
        // 0.
        Fix32 dist2 = d.SqrMagnitude;
        if (dist2 > r * r)
        {
            return false;
        }
        if (Trigger(other))
        {
            intersection = new Manifold(Body, other.Body);
            return true;
        }
        Fix32 dist = Fix32.Sqrt(dist2);
        // Concentric circles have no direction between them, so they part along +x.
        intersection = dist > Fix32.Zero
            ? new Manifold(Body, other.Body, d / dist, r - dist)
            : new Manifold(Body, other.Body, new Vector2F(1, 0), r);
        return true;
    }

    public override bool Intersects(DBoxCollider other, out Manifold intersection)
    {
        intersection = null;
        if (!Enable || !other.Enable)
        {
            return false;
        }
        // Clamping the centre to the box gives the box's closest point, and d points from the
        // circle toward it. For centre (0,0), radius 1 and box (0.5,-1)-(2,1), the closest point
        // is (0.5,0). That gives normal (1,0) and penetration 0.5.
        Vector2F d = Vector2F.Clamp(center, other.Min, other.Max) - center;
        Fix32 dist2 = d.SqrMagnitude;
        if (dist2 > radius * radius)
        {
            return false;
        }
        if (Trigger(other))
        {
            intersection = new Manifold(Body, other.Body);
            return true;
        }
        if (dist2 > Fix32.Zero)
        {
            Fix32 dist = Fix32.Sqrt(dist2);
            intersection = new Manifold(Body, other.Body, d / dist, radius - dist);
            return true;
        }
        // The centre is inside the box: the circle leaves through the nearest side.
        Fix32 left = center.x - other.Min.x;
        Fix32 right = other.Max.x - center.x;
        Fix32 down = center.y - other.Min.y;
        Fix32 up = other.Max.y - center.y;
        // Ties between sides go to left, then right, then down, then up. For a box from 0 to 10
        // and centre x = 2, left wins. The normal is then (1,0) and the penetration is 2 plus the
        // radius.
        Fix32 nearest = Fix32.Min(Fix32.Min(left, right), Fix32.Min(down, up));
        Vector2F normal = nearest == left ? new Vector2F(1, 0) : nearest == right ? new Vector2F(-1, 0)
            : nearest == down ? new Vector2F(0, 1) : new Vector2F(0, -1);
        intersection = new Manifold(Body, other.Body, normal, nearest + radius);
        return true;
    }

    public override bool Intersects(DLineCollider other, out Manifold intersection)
    {
        return other.Intersects(this, out intersection);
    }

    public override string ToString()
    {
        return "Circle collider - center: " + center + ", radius: " + radius;
    }
}
