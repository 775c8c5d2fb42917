using System.Buffers.Binary;
using System.IO;
using System.Text;

/// <summary>
/// Reads the values of the remote binary table file (ConfReader). The encoding is Java's
/// DataOutput order: int32, float and double are big-endian (IEEE 754 for the floating ones); a
/// string is an unsigned 16-bit big-endian byte count followed by that many UTF-8 bytes.
/// Reading past the end of the stream throws EndOfStreamException.
/// </summary>
public static class ByteUtil
{
    public static string readUtf8(Stream stream)
    {
        byte[] length = readBytes(stream, 2);
        return Encoding.UTF8.GetString(readBytes(stream, (length[0] << 8) | length[1]));
    }

    public static int readInt32(Stream stream)
    {
        return BinaryPrimitives.ReadInt32BigEndian(readBytes(stream, 4));
    }

    public static float readFloat(Stream stream)
    {
        return BinaryPrimitives.ReadSingleBigEndian(readBytes(stream, 4));
    }

    public static double readDouble(Stream stream)
    {
        return BinaryPrimitives.ReadDoubleBigEndian(readBytes(stream, 8));
    }

    private static byte[] readBytes(Stream stream, int count)
    {
        byte[] bytes = new byte[count];
        stream.ReadExactly(bytes, 0, count);
        return bytes;
    }
}
