/*
 * Collider for a fixed-point line segment between two endpoints, with an axis-aligned bounding box
 * moved along with it. Only the test against circles is computed: it finds where the segment meets
 * the circle, averages those points and pushes the circle away from that average, while box and
 * line tests report no contact.
 */
using System;
using FixedMath;

public class DLineCollider : DCollider
{

    private Vector2F p1;

    private Vector2F p2;

    private DBoxCollider boundingBox;

    /// <summary>
    /// Scratch storage for up to two contact points, reused by every circle test on this collider.
    /// </summary>
    private Vector2F[] intPoint = new Vector2F[2];

    public DLineCollider(Vector2F p1, Vector2F p2) : base(ColliderType.Line)
    {
        this.p1 = p1;
        this.p2 = p2;
        Vector2F min = new Vector2F(Fix32.Min(this.p1.x, this.p2.x), Fix32.Min(this.p1.y, this.p2.y));
        Vector2F max = new Vector2F(Fix32.Max(this.p1.x, this.p2.x), Fix32.Max(this.p1.y, this.p2.y));
        boundingBox = new DBoxCollider(min, max);
    }

    public override Vector2F GetPosition()
    {
        return p1;
    }

    public override DBoxCollider GetContainer()
    {
        return boundingBox;
    }

    public override void Transform(Vector2F translation)
    {
        p1 += translation;
        p2 += translation;
        boundingBox.Transform(translation);
    }

    public override bool Intersects(DCircleCollider other, out Manifold intersection)
    {
        intersection = null;
        if (!Enable || !other.Enable)
        {
            return false;
        }
        int i = 0;

        Vector2F center = other.GetPosition();
        Fix32 r = other.Radius;
        // Project the circle center onto the segment: n is its distance along the line from p1,
        // and m is r squared minus the squared perpendicular distance, negative when even the
        // infinite line misses.
        Fix32 lenP1P2 = Fix32.Sqrt(Fix32.Square(p2.x - p1.x) + Fix32.Square(p2.y - p1.y));
        Vector2F UP1P2 = new Vector2F((p2.x - p1.x) / lenP1P2, (p2.y - p1.y) / lenP1P2);
        Vector2F vectorDistToP1 = new Vector2F(center.x - p1.x, center.y - p1.y);
        Fix32 n = vectorDistToP1.x * UP1P2.x + vectorDistToP1.y * UP1P2.y;
        Fix32 squareN = Fix32.Square(n);
        Fix32 squareDistToP1 = vectorDistToP1.SqrMagnitude;
        Fix32 squareR = Fix32.Square(r);
        Fix32 m = squareR - squareDistToP1 + squareN;

        if (m < Fix32.Zero)
        {
            // no intersect
            return false;
        }
        Fix32 sqrtM = Fix32.Sqrt(squareR - squareDistToP1 + squareN);
        Fix32 dist;

        // check2 point
        dist = n - sqrtM;
        // EPS keeps crossings that land just outside either end through rounding.
        if (dist > -Fix32.EPS && dist - lenP1P2 < Fix32.EPS)
        {
            intPoint[i] = new Vector2F(p1.x + dist * UP1P2.x, p1.y + dist * UP1P2.y);
            ++i;
        }
        dist = n + sqrtM;
        if (dist > -Fix32.EPS && dist - lenP1P2 < Fix32.EPS)
        {
            intPoint[i] = new Vector2F(p1.x + dist * UP1P2.x, p1.y + dist * UP1P2.y);
            ++i;
        }
        
        // check ex-boundary point
        if (i < 2 && Vector2F.DistanceSquared(center, p1) <= squareR)
        {
            intPoint[i] = p1;
            ++i;
        }
        if (i < 2 && Vector2F.DistanceSquared(center, p2) <= squareR)
        {
            intPoint[i] = p2;
            ++i;
        }
        // intersects
        if (i > 0)
        {
            // Trigger pairs get a manifold with only the two bodies.
            if (Trigger(other))
            {
                intersection = new Manifold(Body, other.Body);
                return true;
            }
            Vector2F intPointAvg;
            if (i > 1)
            {
                intPointAvg = (intPoint[0] + intPoint[1]) / Fix32.Two;
            }
            else
            {
                intPointAvg = intPoint[0];
            }
            // In the example the average is (2,0), giving normal (0,1) and penetration 2 minus 1,
            // that is 1.
            Vector2F normal = center - intPointAvg;
            Fix32 nLength = normal.Magnitude;
            Vector2F n2;
            Fix32 penetration;
            if (nLength > Fix32.Zero)
            {
                n2 = normal / nLength;
                penetration = r - nLength;
            }
            else
            {
                // With the center exactly on the contact point there is no direction, so a
                // perpendicular of the segment is used with full radius depth.
                n2 = new Vector2F(p1.y - p2.y, p2.x - p1.x);
                n2.Normalize();
                penetration = r;
            }
            intersection = new Manifold(Body, other.Body, n2, penetration);
            return true;
        }
        
        // No contact points were found, so there is no intersection.
        return false;
    }

    public override bool Intersects(DBoxCollider other, out Manifold intersection)
    {
        intersection = null;
        if (!Enable || !other.Enable)
        {
            return false;
        }

        return false;
    }

    public override bool Intersects(DLineCollider other, out Manifold intersection)
    {
        intersection = null;
        if (!Enable || !other.Enable)
        {
            return false;
        }

        return false;
    }

    public override string ToString()
    {
        return "Line collider - p1: " + p1 + ", p2: " + p2;
    }
}
