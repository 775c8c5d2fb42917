/*
 * Deterministic pseudo-random source: a 32-bit linear congruential step advances the seed, the low
 * 30 bits are the output, and Range maps them to integer or fixed-point intervals, so equal seeds
 * give equal sequences.
 */
using System;
using FixedMath;

public class RandomNum
{
    // int类型随机相关
    private const Int32 a = 1664525;
    private const Int32 c = 1013904223;

    private const Int32 max = 0x3FFFFFFF;

    // 随机种子
    private Int32 mSeed;

    static private readonly Fix32 mFixedMax = (Fix32)max;

    public RandomNum()
    {
    }

    public RandomNum(Int32 seed)
    {
        mSeed = seed;
    }

    public Int32 seed
    {
        set{ mSeed = value;}
    }

    /// <summary>
    /// 随机数生成器，采用LCG方法
    /// LCG随机数生成器，梅森旋转要快五倍，但均匀性不如梅森旋转
    /// </summary>
    /// <returns> 返回一个32位整数 </returns>
    public Int32 Rand()
    {
        // Int32 overflow wraps in the default unchecked context, and the mask keeps 0..1073741823,
        // e.g. seed 0 gives 1013904223.
        mSeed = a * mSeed + c;
        return mSeed & max;
    }


    /// <summary>
    /// 取某一个范围内的随机数 [start,end)左闭右开区间
    /// </summary>
    /// <param name="start"></param>
    /// <param name="end"></param>
    /// <returns></returns>
    public Int32 Range(Int32 start, Int32 end)
    {
        Int32 rand = this.Rand();
        if (end > start)
        {
            // From seed 0, Range(0, 10) returns 1013904223 % 10 = 3; an empty or reversed interval
            // returns start but still advances the seed.
            return start + rand % (end - start);
        }
        else
        {
            return start;
        }
    }

    public Fix32 Range(Fix32 start,Fix32 end)
    {
        Fix32 rand = (Fix32)this.Rand();
        if (end > start)
        {
            return start + (rand/mFixedMax) * (end - start);
        }
        else
        {
            return start;
        }
    }

}
