/*
 * Defines the shape types and the base collider that every shape extends: each collider knows its
 * type, may belong to a DBody, can be switched off through Enable, and exposes position, a
 * bounding box, translation and pairwise intersection tests. The untyped Intersects picks the
 * typed overload from the other collider's Type, so each subclass implements one test per shape.
 */
using FixedMath;
using System;

public enum ColliderType
{
    Circle = 1,
    Box = 0,
    Line = 2,
    Plane = 3,
}

public abstract class DCollider
{
    private bool enable = true;
    private readonly ColliderType type;
    private DBody body;

    public DCollider(ColliderType type)
    {
        this.type = type;
    }

    public DCollider(ColliderType type, DBody body)
    {
        this.type = type;
        this.body = body;
    }

    public ColliderType Type { get { return type; } }

    public DBody Body
    {
        get { return body; }
        set { body = value; }
    }

    public bool Enable
    {
        get { return enable; }
        set { enable = value; }
    }

    public abstract Vector2F GetPosition();

    public abstract DBoxCollider GetContainer();

    public abstract void Transform(Vector2F translation);

    /// <summary>
    /// Box goes to the box overload, Line to the line overload; every other type is cast to DCircleCollider.
    /// </summary>
    public bool Intersects(DCollider other, out Manifold intersection)
    {
        if (other.Type == ColliderType.Box)
        {
            return Intersects((DBoxCollider)other, out intersection);
        }
        if (other.Type == ColliderType.Line)
        {
            return Intersects((DLineCollider)other, out intersection);
        }
        return Intersects((DCircleCollider)other, out intersection);
    }

    public abstract bool Intersects(DCircleCollider other, out Manifold intersection);

    public abstract bool Intersects(DBoxCollider other, out Manifold intersection);

    public abstract bool Intersects(DLineCollider other, out Manifold intersection);

    /// <summary>
    /// True when either body lists the other's layer as a trigger layer; subclasses then report
    /// contact without normal or depth.
    /// </summary>
    protected bool Trigger(DCollider other)
    {
        return body.IsTrigger(other.body.layer) || other.body.IsTrigger(body.layer);
    }
}
