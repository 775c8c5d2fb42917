public class QuickWidthLineBoxIntersectAlg : ACSingleton<QuickWidthLineBoxIntersectAlg>, ILineBoxIntersectAlg
{
    public bool Intersect(FixedMath.Vector2F start, FixedMath.Vector2F end, FixedMath.Fix32 width, FixedMath.Vector2F min, FixedMath.Vector2F max, out FixedMath.Vector2F intersector)
    {
        intersector = FixedMath.Vector2F.Zero;
        // (end.y-start.y, start.x-end.x) is the segment direction turned a quarter turn; scaled to
        // half width, start±d and end±d trace the strip's two edges.
        var d = new FixedMath.Vector2F(end.y - start.y, start.x - end.x);
        d.Normalize();
        d *= width * FixedMath.Fix32.Half;

        var slgb = LineBoxIntersectAlgFactory.instance.Get(ELineBoxIntersectAlgType.Quick);

        // The edges are tested first, and intersector is the point found on whichever edge hit. The
        // middle line with the box grown by half the width covers boxes inside the strip.
        if (slgb.Intersect(start + d, end + d, width, min, max, out intersector))
            return true;

        if (slgb.Intersect(start - d, end - d, width, min, max, out intersector))
            return true;

        var h = new FixedMath.Vector2F(width * FixedMath.Fix32.Half, width * FixedMath.Fix32.Half);
        if (slgb.Intersect(start, end, width, min - h, max + h, out intersector))
            return true;


        return false;
    }
}
