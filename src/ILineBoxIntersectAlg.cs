using FixedMath;

/// <summary>
/// Hit test of a segment of the given width against an axis-aligned box.
/// </summary>
public interface ILineBoxIntersectAlg
{
    bool Intersect(Vector2F start, Vector2F end, Fix32 width, Vector2F min, Vector2F max, out Vector2F intersector);
}
