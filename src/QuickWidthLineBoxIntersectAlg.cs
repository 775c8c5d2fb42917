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

        // Only the two edges are tested, and intersector is the point found on whichever edge hit.
        if (slgb.Intersect(start + d, end + d, width, min, max, out intersector))
            return true;

        if (slgb.Intersect(start - d, end - d, width, min, max, out intersector))
            return true;


        return false;
    }
}
