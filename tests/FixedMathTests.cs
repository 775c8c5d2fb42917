/*
 * Checks the Fix32 fixed-point type against double arithmetic over sweeps of inputs, along with
 * its text parsing and conversions, the repeatability of seeded RandomNum sequences, and byte
 * round trips of commands and vectors. The tests are independent. Near turns the fixed result into
 * a double and accepts an absolute window of Tolerance around the double reference.
 */
using System;
using FixedMath;
using Xunit;

/// <summary>
/// Fix32 (Q31.32) against double, byte packing round trips and the seeded random sequence.
/// </summary>
public class FixedMathTests
{
    // Absolute tolerance against System.Math (measured: Sin/Cos 3.4e-10, Sqrt 1.2e-10).
    private const double Tolerance = 1e-8;

    /// <summary>
    /// Passes when the converted value lies within Tolerance on either side of expected; for
    /// example, an expected value of 0.5 accepts anything from 0.49999999 to 0.50000001.
    /// </summary>
    private static void Near(double expected, Fix32 actual)
    {
        Assert.InRange((double)actual, expected - Tolerance, expected + Tolerance);
    }

    [Fact]
    public void SinAndCosInDegreesAgreeWithDouble()
    {
        // A 0.37 step over -1000..1000 gives about 5400 angles, which is almost three full turns
        // on each side of zero.
        for (double deg = -1000; deg <= 1000; deg += 0.37)
        {
            Fix32 f = (Fix32)deg;
            // The reference angle comes from the converted Fix32 rather than from deg, so rounding
            // in the cast isn't counted against Sin and Cos.
            double rad = (double)f * Math.PI / 180;
            Near(Math.Sin(rad), Fix32.Sin(f));
            Near(Math.Cos(rad), Fix32.Cos(f));
        }
    }

    [Fact]
    public void SqrtAgreesWithDouble()
    {
        // The value grows by 1% plus 0.001 each step (0, 0.001, 0.00201, ...), so values near zero
        // and large ones up to 100000 are both sampled densely.
        for (double v = 0; v < 100000; v = v * 1.01 + 0.001)
        {
            Fix32 f = (Fix32)v;
            Near(Math.Sqrt((double)f), Fix32.Sqrt(f));
        }
        // An exact case: the root of a perfect square must equal the cast integer exactly, not
        // just within Tolerance.
        Assert.Equal((Fix32)3, Fix32.Sqrt(9));
    }

    [Fact]
    public void ParsesTableTextAndConverts()
    {
        Assert.Equal((Fix32)2.5, Fix32.Parse("2.5"));
        Assert.Equal(-(Fix32)0.25, Fix32.Parse(" -0.25 "));
        // Exponent notation is accepted, so 3e1 must give exactly 30.
        Assert.Equal(new Fix32(30), Fix32.Parse("3e1"));
        Fix32 bad;
        Assert.False(Fix32.TryParse("x1", out bad));
        Assert.Equal("-2.5", ((Fix32)(-2.5)).ToString());
        // The int conversion truncates toward zero, so -2.7 gives -2, not -3.
        Assert.Equal(-2, (int)(Fix32)(-2.7));
    }

    [Fact]
    public void SameSeedGivesSameRandomSequence()
    {
        RandomNum a = new RandomNum(12345);
        RandomNum b = new RandomNum(12345);
        RandomNum c = new RandomNum(54321);
        bool differs = false;
        // a and b share a seed and must agree on every draw, including Range; c only has to differ
        // from a at least once in 50 draws.
        for (int i = 0; i < 50; i++)
        {
            int ra = a.Rand();
            Assert.Equal(ra, b.Rand());
            differs |= ra != c.Rand();
            Assert.Equal(a.Range(Fix32.Zero, Fix32.AngleCircle), b.Range(Fix32.Zero, Fix32.AngleCircle));
        }
        Assert.True(differs);
    }

    [Fact]
    public void CommandSerializeRoundTrip()
    {
        ioGameSimpleCommand cmd = new ioGameSimpleCommand(new Vector2F(-1, 0), true, false);
        ioGameSimpleCommand back = new ioGameSimpleCommand();
        back.DeSerialize(cmd.Serialize());
        Assert.Equal(ioGameSimpleCommand.EType.Operate, back.mType);
        Assert.True(back.mS0);
        Assert.False(back.mS1);
        Assert.Equal(new Vector2F(-1, 0), back.mMove);

        // Reusing back shows that DeSerialize replaces the decoded type with Rebirth.
        back.DeSerialize(new ioGameSimpleCommand(ioGameSimpleCommand.EType.Rebirth).Serialize());
        Assert.Equal(ioGameSimpleCommand.EType.Rebirth, back.mType);
    }

    [Fact]
    public void Vector2FSerializeRoundTrips()
    {
        Vector2F v = new Vector2F((Fix32)123.456, (Fix32)(-7.89));
        Assert.Equal(v, Vector2F.Deserialize(Vector2F.Serialize(v)));

        // Low precision keeps 16 fraction bits; two bytes keep 1/127 steps of -1..1.
        Vector2F lp = Vector2F.DeserializeLP(Vector2F.SerializeLP(v));
        Assert.True(Vector2F.Distance(v, lp) < (Fix32)(1.0 / 65536));
        Vector2F dir = new Vector2F((Fix32)0.6, (Fix32)(-0.8));
        // (0.6, -0.8) is a unit vector, so it lies inside the -1..1 range that the two-byte form
        // covers.
        Assert.True(Vector2F.Distance(dir, Vector2F.DeserializeTwoBytes(Vector2F.SerializeTwoBytes(dir))) < (Fix32)(2.0 / 127));
    }
}
