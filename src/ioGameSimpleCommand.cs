/*
 * Packs a player command into three bytes and back: byte 0 holds the type in bits 0-1, s0 in bit 2
 * and s1 in bit 3, and bytes 1-2 hold the move vector in Vector2F's two-byte form. Serialize and
 * DeSerialize walk the same offsets in the same order, so a change to one must be mirrored in the
 * other.
 */
using System.Runtime.Serialization.Formatters.Binary;

using FixedMath;

public class ioGameSimpleCommand
{
    public enum EType
    {
        None,
        Rebirth,
        Operate,
    }

    const int mTypeBitLength = 2;
    const int mVectorByteLength = 2;

    public EType mType;
    public Vector2F mMove;
    public bool mS0;
    public bool mS1;


    public ioGameSimpleCommand()
    {
    }

    public ioGameSimpleCommand(UnityEngine.Vector2 move, bool s0, bool s1)
        : this(new Vector2F(move), s0, s1)
    {
    }

    public ioGameSimpleCommand(Vector2F move, bool s0, bool s1)
        : this(EType.Operate)
    {
        this.mMove = move;
        this.mS0 = s0;
        this.mS1 = s1;
    }

    /// <summary>
    /// Used on its own, this leaves both flags false and mMove at its field default.
    /// </summary>
    public ioGameSimpleCommand(EType type)
    {
        this.mType = type;
    }

    public static byte[] IntToByteArray(int n)
    {
        byte[] bData = new byte[4];

        // Little-endian order: 0x01020304 becomes {0x04, 0x03, 0x02, 0x01}.
        bData[0] = (byte)(n & 0xFF);
        bData[1] = (byte)((n >> 8) & 0xFF);
        bData[2] = (byte)((n >> 16) & 0xFF);
        bData[3] = (byte)((n >> 24) & 0xFF);

        return bData;
    }

    public static int ByteArrayToInt(byte[] bArr)
    {
        if (bArr.Length != 4)
        {
            return -1;
        }

        // Reverses IntToByteArray, with byte 3 as the most significant.
        return (int)((((bArr[3] & 0xff) << 24)
            | ((bArr[2] & 0xff) << 16)
            | ((bArr[1] & 0xff) << 8)
            | ((bArr[0] & 0xff) << 0)));
    }

    public byte[] Serialize()
    {
        // The new array starts zeroed, which AddBit relies on because it only ORs bits in.
        byte[] output = new byte[3];
        int valueOffset = 0;
        int bitOffset = 0;

        // EType values 0-2 fit in the two type bits; a larger value would spill into the s0 bit.
        AddBit(output, (int)mType, valueOffset, bitOffset);
        bitOffset += 2;
        AddBit(output, mS0, valueOffset, bitOffset);
        bitOffset += 1;
        AddBit(output, mS1, valueOffset, bitOffset);

        valueOffset += 1;
        AddVector(output, mMove, valueOffset);
        return output;
    }

    public void DeSerialize(byte[] input)
    {
        int valueOffset = 0;
        int bitOffset = 0;

        mType = (EType)GetBit(input, valueOffset, bitOffset, mTypeBitLength);
        bitOffset += 2;
        mS0 = GetBitBool(input, valueOffset, bitOffset, 1);
        bitOffset += 1;
        mS1 = GetBitBool(input, valueOffset, bitOffset, 1);

        valueOffset += 1;
        mMove = GetVector(input, valueOffset);
    }

    #region ToString

    public override string ToString()
    {
        // Only the move appears in the text; the type and flags are left out.
        return mMove.ToString();
    }

    #endregion

    #region Util

    private void AddBit(byte[] buffer, int value, int offset, int bitOffset)
    {
        buffer[offset] |= (byte)(value << bitOffset);
    }

    private void AddBit(byte[] buffer, bool value, int offset, int bitOffset)
    {
        AddBit(buffer, BoolToInt(value), offset, bitOffset);
    }

    private void AddVector(byte[] buffer, Vector2F value, int offset)
    {
        Vector2F.SerializeTwoBytes(value, buffer, offset);
    }

    private int GetBit(byte[] buffer, int offset, int bitOffset, int bitLength)
    {
        int mask = 0;
        for (int i = 0; i < bitLength; ++i)
        {
            // Example: bitLength 2 at bitOffset 0 gives mask 0b11, and bitLength 1 at bitOffset 2
            // gives 0b100.
            mask |= 1 << (i & 31);
        }
        mask <<= bitOffset;
        // The masked bits are not shifted back down, so only a field at bit 0 comes out as its
        // value; the flag fields are read through a nonzero test.
        return (int)(buffer[offset] & mask);
    }

    private bool GetBitBool(byte[] buffer, int offset, int bitOffset, int bitLength)
    {
        return GetBit(buffer, offset, bitOffset, bitLength) != 0;
    }

    private Vector2F GetVector(byte[] buffer, int offset)
    {
        return Vector2F.DeserializeTwoBytes(buffer, offset);
    }

    private int BoolToInt(bool value)
    {
        return value ? 1 : 0;
    }

    #endregion
}
