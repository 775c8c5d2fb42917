/*
 * Tests a line segment against circle and box colliders in fixed-point math. The two factories
 * index singleton arrays by the integer value of an enum, and LineIntersectAlg pairs one circle
 * test with one box test. It caches one combined instance per type pair and chooses between them
 * by collider type. The quick box test checks the four box edges against the segment's line
 * equation. The circle tests use the perpendicular from the circle's center to the line.
 */
using UnityEngine;
using FixedMath;
using PathFinding;
using System.Collections.Generic;
using System;

public class LineBoxIntersectAlgFactory : ACSingleton<LineBoxIntersectAlgFactory>
{
    /// <summary>
    /// The array index is (int)type, so ELineBoxIntersectAlgType must list its values in this same
    /// order.
    /// </summary>
    private ILineBoxIntersectAlg[] instances = new ILineBoxIntersectAlg[] {
        ACSingleton<QuickLineBoxIntersectAlg>.instance,
        ACSingleton<QuickWidthLineBoxIntersectAlg>.instance
    };
    public ILineBoxIntersectAlg Get(ELineBoxIntersectAlgType type)
    {
        return instances[(int)type];
    }
}
public class LineCircleIntersectAlg : ACSingleton<LineCircleIntersectAlg>, ILineCircleIntersectAlg
{
    /// <summary>
    /// Scratch buffer for up to two hit points, shared by every call through the singleton.
    /// </summary>
    private FixedMath.Vector2F[] mIntersectors = new FixedMath.Vector2F[2];
    public bool Intersect(Vector2F start, Vector2F end, Fix32 width, Vector2F center, Fix32 radius, out Vector2F intersector)
    {
        intersector = Vector2F.Zero;

        int count = 0;

        // start and end must differ, because dir divides by this length.
        Fix32 length = Fix32.Sqrt(Fix32.Square(end.x - start.x) + Fix32.Square(end.y - start.y));

        Vector2F dir = new Vector2F((end.x - start.x) / length, (end.y - start.y) / length);
        Vector2F toCenter = new Vector2F(center.x - start.x, center.y - start.y);
        // along is the distance from start to the foot of the perpendicular from the center.
        Fix32 along = toCenter.x * dir.x + toCenter.y * dir.y;
        Fix32 squareAlong = Fix32.Square(along);
        Fix32 sqrMagnitude = toCenter.SqrMagnitude;
        Fix32 squareR = Fix32.Square(radius);
        // This is r² minus the squared perpendicular distance; a negative value means the infinite
        // line misses the circle.
        if (squareR - sqrMagnitude + squareAlong < Fix32.Zero)
        {
            return false;
        }

        // The line enters the circle at along-halfChord and leaves at along+halfChord. Example:
        // from (0,0) to (10,0) with center (5,0) and radius 2, along is 5, halfChord is 2, and the
        // hits are at 3 and 7.
        Fix32 halfChord = Fix32.Sqrt(squareR - sqrMagnitude + squareAlong);
        Fix32 dist = along - halfChord;

        //先检测圆框和两条边的交点
        if (dist > -Fix32.EPS && dist - length < Fix32.EPS)
        {
            mIntersectors[count] = new Vector2F(start.x + dist * dir.x, start.y + dist * dir.y);
            count++;
        }

        dist = along + halfChord;
        if (dist > -Fix32.EPS && dist - length < Fix32.EPS)
        {
            mIntersectors[count] = new Vector2F(start.x + dist * dir.x, start.y + dist * dir.y);
            count++;
        }

        //再检测圆框是否包含了线的两个端点
        if (count < 2 && Vector2F.DistanceSquared(center, start) <= squareR)
        {
            mIntersectors[count] = start;
            count++;
        }
        if (count < 2 && Vector2F.DistanceSquared(center, end) <= squareR)
        {
            mIntersectors[count] = end;
            count++;
        }

        // The reported point is the midpoint of the two stored points.
        intersector = new Vector2F((mIntersectors[0].x + mIntersectors[1].x) * Fix32.Half, (mIntersectors[0].y + mIntersectors[1].y) * Fix32.Half);
        return count > 0;
    }
}
public class LineCircleIntersectAlgFactory : ACSingleton<LineCircleIntersectAlgFactory>
{
    /// <summary>
    /// Indexed by (int)type, so the enum order must be Quick, plain, QuickWidth, Width.
    /// </summary>
    private ILineCircleIntersectAlg[] instances = new ILineCircleIntersectAlg[] {
        ACSingleton<QuickLineCircleIntersectAlg>.instance,
        ACSingleton<LineCircleIntersectAlg>.instance,
        ACSingleton<QuickWidthLineCircleIntersectAlg>.instance,
        ACSingleton<WidthLineCircleIntersectAlg>.instance
    };
    public ILineCircleIntersectAlg Get(ELineCircleIntersectAlgType type)
    {
        return instances[(int)type];
    }
}
public class LineIntersectAlg
{
    /// <summary>
    /// Built lazily; each circle/box type combination is created once and then reused.
    /// </summary>
    private static Dictionary<ELineCircleIntersectAlgType, Dictionary<ELineBoxIntersectAlgType, LineIntersectAlg>> mAlgs;
    private ILineCircleIntersectAlg mCircle;
    private ILineBoxIntersectAlg mBox;
    private LineIntersectAlg(ILineCircleIntersectAlg circle, ILineBoxIntersectAlg box)
    {
        mCircle = circle;
        mBox = box;
    }
    public static LineIntersectAlg Get(ELineCircleIntersectAlgType typeCircle, ELineBoxIntersectAlgType typeBox)
    {
        if (mAlgs == null)
            mAlgs = new Dictionary<ELineCircleIntersectAlgType, Dictionary<ELineBoxIntersectAlgType, LineIntersectAlg>>();
        if (!mAlgs.ContainsKey(typeCircle))
            mAlgs[typeCircle] = new Dictionary<ELineBoxIntersectAlgType, LineIntersectAlg>();
        Dictionary<ELineBoxIntersectAlgType, LineIntersectAlg> algs = mAlgs[typeCircle];
        if (!algs.ContainsKey(typeBox))
            algs[typeBox] = new LineIntersectAlg(LineCircleIntersectAlgFactory.instance.Get(typeCircle), LineBoxIntersectAlgFactory.instance.Get(typeBox));
        return algs[typeBox];
    }
    /// <summary>
    /// Circles use their position and Radius, boxes use Min and Max; any other collider returns
    /// false with a zero point.
    /// </summary>
    public bool Intersect(Vector2F start, Vector2F end, Fix32 width, DCollider collider, out Vector2F intersector)
    {
        if (collider is DCircleCollider)
        {
            DCircleCollider circle = collider as DCircleCollider;
            return mCircle.Intersect(start, end, width, circle.GetPosition(), circle.Radius, out intersector);
        }
        else if(collider is DBoxCollider)
        {
            DBoxCollider box = collider as DBoxCollider;
            return mBox.Intersect(start, end, width, box.Min, box.Max, out intersector);
        }

        intersector = Vector2F.Zero;
        return false;
    }
}
/// <summary>
/// Returns true at the first box edge the segment touches, in the order bottom, right, top, left.
/// intersector is always left at zero. A segment lying wholly inside the box touches no edge and
/// yields false.
/// </summary>
public class QuickLineBoxIntersectAlg : ACSingleton<QuickLineBoxIntersectAlg>, ILineBoxIntersectAlg
{
    public bool Intersect(Vector2F start, Vector2F end, Fix32 width, Vector2F min, Vector2F max, out Vector2F intersector)
    {
        intersector = Vector2F.Zero;

        // A*x + B*y + C is zero on the line through start and end; its sign tells which side of
        // that line a point lies on.
        Fix32 A = start.y - end.y;
        Fix32 B = end.x - start.x;
        Fix32 C = (start.x * end.y - end.x * start.y);

        if (IntersectHorizontal(start, end, A, B, C, min.y, min.x, max.x)) return true;
        if (IntersectVertical(start, end, A, B, C, max.x, min.y, max.y)) return true;
        if (IntersectHorizontal(start, end, A, B, C, max.y, min.x, max.x)) return true;
        if (IntersectVertical(start, end, A, B, C, min.x, min.y, max.y)) return true;

        return false;
    }

    private bool IntersectHorizontal(Vector2F start, Vector2F end, Fix32 A, Fix32 B, Fix32 C, Fix32 y, Fix32 xMin, Fix32 xMax)
    {
        // Cheap rejection: the segment's y range must include the edge's y, and its x range must
        // overlap the edge's x range.
        if (start.y < y && end.y < y || start.y > y && end.y > y) return false;
        if (Fix32.Min(start.x, end.x) > xMax || Fix32.Max(start.x, end.x) < xMin) return false;

        // Opposite signs or a zero at the edge's two ends mean the line crosses the edge. Example:
        // from (0,0) to (2,2) gives A=-2, B=2, C=0; the edge y=1 over x 0..2 gives 2 and -2,
        // product -4, so it is a hit.
        Fix32 L_y = GetPointLineValue(xMin, y, A, B, C);
        Fix32 R_y = GetPointLineValue(xMax, y, A, B, C);
        if (L_y * R_y > Fix32.Zero) return false;
        return true;
    }
    private bool IntersectVertical(Vector2F start, Vector2F end, Fix32 A, Fix32 B, Fix32 C, Fix32 x, Fix32 yMin, Fix32 yMax)
    {
        if (start.x < x && end.x < x || start.x > x && end.x > x) return false;
        if (Fix32.Min(start.y, end.y) > yMax || Fix32.Max(start.y, end.y) < yMin) return false;

        Fix32 L_y = GetPointLineValue(x, yMin, A, B, C);
        Fix32 R_y = GetPointLineValue(x, yMax, A, B, C);
        if (L_y * R_y > Fix32.Zero) return false;
        return true;
    }
    private Fix32 GetPointLineValue(Fix32 x, Fix32 y, Fix32 A, Fix32 B, Fix32 C)
    {
        return A * x + B * y + C;
    }
}
public class QuickLineCircleIntersectAlg : ACSingleton<QuickLineCircleIntersectAlg>, ILineCircleIntersectAlg
{
    /// <summary>
    /// Only reports whether the segment reaches the circle; intersector always stays zero.
    /// </summary>
    public bool Intersect(Vector2F start, Vector2F end, Fix32 width, Vector2F center, Fix32 radius, out Vector2F intersector)
    {
        intersector = Vector2F.Zero;

        Fix32 A = start.y - end.y;
        Fix32 B = end.x - start.x;
        Fix32 C = (start.x * end.y - end.x * start.y);


        Fix32 value1 = FixedMath.Fix32.Square(A * center.x + B * center.y + C);
        Fix32 value2 = (FixedMath.Fix32.Square(A) + FixedMath.Fix32.Square(B));
        // d is the squared distance from the center to the infinite line, (A*cx+B*cy+C)²/(A²+B²),
        // compared with r² below.
        Fix32 d = value1 / value2;
        Fix32 dis = FixedMath.Fix32.Square(radius);
        if (d > dis) return false;

        //find d接近0 的圆心垂线
        Fix32 d_v = ((center.y - start.y) * (end.x - start.x) - (center.x - start.x) * (end.y - start.y)) / (FixedMath.Fix32.Square(end.x - start.x) + FixedMath.Fix32.Square(end.y - start.y));
        // crossP is the foot of the perpendicular from the center. Example: from (0,0) to (2,0)
        // with center (1,1), d_v = 2/4 = 0.5, giving crossP = (1, 1-2*0.5) = (1,0).
        Vector2F crossP = new Vector2F(center.x + (end.y - start.y) * d_v, center.y - (end.x - start.x) * d_v);


        // Accepted when the foot lies within the segment (both spans, with EPS slack for
        // rounding), or an endpoint is inside the circle.
        if (crossP.x >= Fix32.Min(start.x, end.x) - Fix32.EPS && crossP.x <= Fix32.Max(start.x, end.x) + Fix32.EPS
            && crossP.y >= Fix32.Min(start.y, end.y) - Fix32.EPS && crossP.y <= Fix32.Max(start.y, end.y) + Fix32.EPS
            || Vector2F.DistanceSquared(center, start) <= dis
            || Vector2F.DistanceSquared(center, end) <= dis)
        {
            return true;
        }


        return false;
    }
}
