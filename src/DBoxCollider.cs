/*
 * Tests this axis-aligned box against the other collider shapes and returns a Manifold for each
 * hit. GetContainer gives back the box itself, so the box is its own bounding box. A box-to-box
 * hit is measured directly. A box-to-circle hit reuses the circle's test and flips its normal. A
 * line is left to the line collider. When Trigger reports a pair, the manifold carries only the
 * two bodies and no normal or penetration.
 */
using FixedMath;

/// <summary>
/// Axis-aligned box from Min to Max. Contact normals point from this box to the other shape.
/// </summary>
public class DBoxCollider : DCollider
{
    private Vector2F min;
    private Vector2F max;

    public DBoxCollider(Vector2F min, Vector2F max) : base(ColliderType.Box)
    {
        this.min = min;
        this.max = max;
    }

    public Vector2F Min { get { return min; } }

    public Vector2F Max { get { return max; } }

    public override Vector2F GetPosition()
    {
        return (min + max) * Fix32.Half;
    }

    public override DBoxCollider GetContainer()
    {
        return this;
    }

    /// <summary>
    /// Both corners move by the same amount, so the box's size never changes.
    /// </summary>
    public override void Transform(Vector2F translation)
    {
        min += translation;
        max += translation;
    }

    public override bool Intersects(DCircleCollider other, out Manifold intersection)
    {
        if (!other.Intersects(this, out intersection))
        {
            return false;
        }
        // The circle's manifold points from circle to box. Negating its normal and listing this
        // box's body first makes it point from box to circle, with the same penetration.
        intersection = intersection.IsTrigger() ? new Manifold(Body, other.Body)
            : new Manifold(Body, other.Body, -intersection.Normal, intersection.Penetration);
        return true;
    }

    public override bool Intersects(DBoxCollider other, out Manifold intersection)
    {
        intersection = null;
        if (!Enable || !other.Enable)
        {
            return false;
        }
        // Overlap per axis is the smaller max minus the larger min. For x ranges 0..4 and 3..6
        // this gives 4 - 3 = 1. Boxes whose edges just touch give 0 and still count as a hit.
        Fix32 overlapX = Fix32.Min(max.x, other.max.x) - Fix32.Max(min.x, other.min.x);
        Fix32 overlapY = Fix32.Min(max.y, other.max.y) - Fix32.Max(min.y, other.min.y);
        if (overlapX < Fix32.Zero || overlapY < Fix32.Zero)
        {
            return false;
        }
        if (Trigger(other))
        {
            intersection = new Manifold(Body, other.Body);
            return true;
        }
        // Separate along the axis of least overlap, toward the other box's side.
        Vector2F d = other.GetPosition() - GetPosition();
        // When both overlaps are equal, the y axis is used. When the centres share a coordinate, d
        // is zero on that axis and the normal points positive.
        intersection = overlapX < overlapY
            ? new Manifold(Body, other.Body, new Vector2F(d.x < Fix32.Zero ? -1 : 1, 0), overlapX)
            : new Manifold(Body, other.Body, new Vector2F(0, d.y < Fix32.Zero ? -1 : 1), overlapY);
        return true;
    }

    public override bool Intersects(DLineCollider other, out Manifold intersection)
    {
        return other.Intersects(this, out intersection);
    }

    public override string ToString()
    {
        return "Box collider - min: " + min + ", max: " + max;
    }
}
