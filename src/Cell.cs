/*
 * Keeps the bodies that fall in one grid cell and tests every pair of them for contact.
 * FindCollisions loops over each unordered pair in the bucket. It skips pairs where both bodies
 * have zero inverse mass, or where neither body's layer rules accept the other, and adds each
 * intersecting pair's manifold to the shared set. When a pass finds no pair worth testing, it sets
 * ignorall, which makes Active false so later passes return at once. Insert clears the flag again,
 * while _Insert and Remove leave it unchanged.
 */
using PathFinding;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 格子，作为四叉树的叶子节点
/// </summary>
public class Cell
{
    /// <summary>
    /// Insert does not check for duplicates, and Remove drops only the first matching entry.
    /// </summary>
    private List<DBody> bucket;
    /// <summary>
    /// 这是暴力优化，表示这个Cell全是静态DBody，
    /// 一旦为true，那么所有DBody移动的时候，都要设为false，
    /// 逻辑见：QuadTree Insert,_Insert
    /// </summary>
    public bool ignorall;
    public int debugx;
    public int debugy;
    public Cell()
    {
        bucket = new List<DBody>();
    }
    public bool Active
    {
        get
        {
            return bucket.Count > 0 && !ignorall;
        }
    }
    /// <summary>
    /// Clearing ignorall here makes the next FindCollisions pass test the cell again; _Insert adds
    /// the body but leaves the flag as it was.
    /// </summary>
    public void Insert(DBody obj)
    {
        ignorall = false;
        bucket.Add(obj);
    }
    public void _Insert(DBody obj)
    {
        bucket.Add(obj);
    }
    public bool Remove(DBody obj)
    {
        return bucket.Remove(obj);
    }

    /// <summary>
    /// The key does not depend on argument order: hashes 3 and 5 give big 5 and small 3, so 5*5+5+3
    /// = 33 either way.
    /// </summary>
    public int GenHashCodeByBody(DBody bodyA, DBody bodyB)
    {
        int aHashCode = bodyA.GetHashCode();
        int bHashCode = bodyB.GetHashCode();

        int big;
        int small;
        if (aHashCode >= bHashCode)
        {
            big = aHashCode;
            small = bHashCode;
        }
        else
        {
            big = bHashCode;
            small = aHashCode;
        }

        //碰撞最小化， big * big + big + small
        int res = big * big + big + small;


        return res;
    }
    /// <summary>
    /// 遍历每一个body，并检测碰撞
    /// </summary>
    /// <param name="intersections"></param>
    public void FindCollisions(HashSet<Manifold> intersections, System.Collections.Generic.Dictionary<int, Manifold> triggers)
    {
        if (!Active) return;
        // A single body has nothing to pair with, so the cell is marked idle until the next
        // Insert.
        if (this.bucket.Count < 2)
        {
            ignorall = true;
            return;
        }
        bool isall = true;
        for (int i = 0; i < bucket.Count; i++)
        {
            for (int j = i + 1; j < this.bucket.Count; ++j)
            {
                var A = bucket[i];
                var B = bucket[j];

                // Two bodies with zero inverse mass cannot push each other, so their pair is never
                // tested.
                if (A.InvMass == FixedMath.Fix32.Zero && B.InvMass == FixedMath.Fix32.Zero) continue;

                // A pair is kept if either body's layer rules accept the other; only pairs that
                // reach this point count against marking the cell idle.
                if (!A.IsCollideOrTrigger(B.layer) && !B.IsCollideOrTrigger(A.layer)) continue;
                else isall = false;

                Manifold man;
                if (A.Collider.Intersects(B.Collider, out man))
                {
                    intersections.Add(man);

                    //特殊处理体内碰撞
                    if (man.IsTrigger())
                    {
                        var a = man.GetA();
                        var b = man.GetB();
                        a.OnBodyTrigger(b);
                        b.OnBodyTrigger(a);
                    }

                }

            }
        }
        if (isall) ignorall = true;
    }
    /// <summary>
    /// Returns the cell's own list, so changes made by a caller alter the cell's contents.
    /// </summary>
    public List<DBody> GetBodies()
    {
        return this.bucket;
    }
}
