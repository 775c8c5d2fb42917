/*
 * Builds a circle collider at the local center plus component position, keeping the radius as set.
 */
using UnityEngine;
using FixedMath;

public class CircleComponent : ColliderComponent
{
    public Vector2F center;
    public Fix32 radius;

    public override DCollider RequireCollider()
    {
        Vector2F realCenter = center + position;
        return new DCircleCollider(realCenter, radius);
    }
}
