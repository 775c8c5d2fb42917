/*
 * Plane-typed collider that only records its type: every position, bounding box, translation and
 * intersection call throws NotSupportedException, so a plane must not reach code that queries or
 * moves colliders.
 */
using System;
using FixedMath;

public class DPlaneCollider : DCollider
{
    /// <summary>
    /// The normal and distance arguments are not kept.
    /// </summary>
    public DPlaneCollider(Vector2F normal, Fix32 distance) : base(ColliderType.Plane)
    {

    }

    public override DBoxCollider GetContainer()
    {
        throw new NotSupportedException();
    }

    public override Vector2F GetPosition()
    {
        throw new NotSupportedException();
    }

    public override bool Intersects(DBoxCollider other, out Manifold intersection)
    {
        throw new NotSupportedException();
    }

    public override bool Intersects(DCircleCollider other, out Manifold intersection)
    {
        throw new NotSupportedException();
    }

    public override bool Intersects(DLineCollider other, out Manifold intersection)
    {
        throw new NotSupportedException();
    }

    public override void Transform(Vector2F translation)
    {
        throw new NotSupportedException();
    }
}
