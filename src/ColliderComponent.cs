/*
 * Base for scene components that produce a positioned DCollider on request.
 */
using UnityEngine;
using FixedMath;

public abstract class ColliderComponent : Transform2F
{
    public bool drawCollider = true;

    public abstract DCollider RequireCollider();
}
