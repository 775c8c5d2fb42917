/*
 * Tests whether a line of the given width touches a circle by checking its two edge lines, each
 * shifted sideways by half the width. A hit point is moved back onto the centre line before it is
 * returned.
 */
using FixedMath;

public class WidthLineCircleIntersectAlg : ACSingleton<WidthLineCircleIntersectAlg>, ILineCircleIntersectAlg
{
    public bool Intersect(FixedMath.Vector2F start, FixedMath.Vector2F end, FixedMath.Fix32 width, FixedMath.Vector2F center, FixedMath.Fix32 radius, out FixedMath.Vector2F intersector)
    {
        intersector = FixedMath.Vector2F.Zero;
        // d is the perpendicular scaled to half the width; start (0,0), end (4,0), width 2 gives
        // (0,-4), normalized (0,-1), times 1.
        FixedMath.Vector2F d = new FixedMath.Vector2F(end.y - start.y, start.x - end.x);
        d.Normalize();
        d *= width * FixedMath.Fix32.Half;

        var slcc = LineCircleIntersectAlgFactory.instance.Get(ELineCircleIntersectAlgType.Normal);

        if (slcc.Intersect(start + d, end + d, width, center, radius, out intersector))
        {
            // Removing the offset places the hit on the centre line.
            intersector -= d;
            return true;
        }

        if (slcc.Intersect(start - d, end - d, width, center, radius, out intersector))
        {
            intersector += d;
            return true;
        }

        return false;
    }
}
