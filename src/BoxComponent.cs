/*
 * Builds a box collider from local min and max corners shifted by the component's position.
 */
using UnityEngine;
using FixedMath;

public class BoxComponent : ColliderComponent
{
    public Vector2F min;
    public Vector2F max;

    public override DCollider RequireCollider()
    {
        Vector2F bMin = min + position;
        Vector2F bMax = max + position;
        return new DBoxCollider(bMin, bMax);
    }
}
