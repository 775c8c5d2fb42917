using FixedMath;

/// <summary>
/// Hit test of a segment of the given width against a circle.
/// </summary>
public interface ILineCircleIntersectAlg
{
    bool Intersect(Vector2F start, Vector2F end, Fix32 width, Vector2F center, Fix32 radius, out Vector2F intersector);
}
