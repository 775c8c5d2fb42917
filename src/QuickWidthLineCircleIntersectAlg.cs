public class QuickWidthLineCircleIntersectAlg : ACSingleton<QuickWidthLineCircleIntersectAlg>, ILineCircleIntersectAlg
{
    public bool Intersect(FixedMath.Vector2F start, FixedMath.Vector2F end, FixedMath.Fix32 width, FixedMath.Vector2F center, FixedMath.Fix32 radius, out FixedMath.Vector2F intersector)
    {
        intersector = FixedMath.Vector2F.Zero;
        // The quarter-turn normal is scaled to half the width, so start±d runs along each edge.
        // For example, with width 2 along +x, d is (0,-1).
        var d = new FixedMath.Vector2F(end.y - start.y, start.x - end.x);
        d.Normalize();
        d *= width * FixedMath.Fix32.Half;

        var slcc = LineCircleIntersectAlgFactory.instance.Get(ELineCircleIntersectAlgType.Quick);

        // The edges are tested first; intersector stays on the offset edge line and is not moved
        // back. The middle line with the radius grown by half the width covers circles inside the strip.
        if (slcc.Intersect(start + d, end + d, width, center, radius, out intersector))
            return true;

        if (slcc.Intersect(start - d, end - d, width, center, radius, out intersector))
            return true;

        if (slcc.Intersect(start, end, width, center, radius + width * FixedMath.Fix32.Half, out intersector))
            return true;


        return false;
    }
}
