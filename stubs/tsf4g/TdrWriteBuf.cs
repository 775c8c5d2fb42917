// Stand-in for the TDR runtime's write buffer: writes scalars in network byte order into a byte array.
using System;

namespace tsf4g_tdr_csharp
{
    public class TdrWriteBuf
    {
        private byte[] beginPtr;
        private int position;
        private int length;

        public TdrWriteBuf(ref byte[] ptr, int size)
        {
            beginPtr = ptr;
            length = Math.Min(size, ptr == null ? 0 : ptr.Length);
        }

        public TdrWriteBuf(int size)
        {
            beginPtr = new byte[size];
            length = size;
        }

        public byte[] getBeginPtr() { return beginPtr; }
        public int getUsedSize() { return position; }

        public TdrError.ErrorType writeUInt8(byte src) { return write(src, 1); }
        public TdrError.ErrorType writeInt8(sbyte src) { return write((byte)src, 1); }
        public TdrError.ErrorType writeUInt16(ushort src) { return write(src, 2); }
        public TdrError.ErrorType writeInt16(short src) { return write((ushort)src, 2); }
        public TdrError.ErrorType writeUInt32(uint src) { return write(src, 4); }
        public TdrError.ErrorType writeInt32(int src) { return write((uint)src, 4); }
        public TdrError.ErrorType writeInt64(long src) { return write((ulong)src, 8); }

        /// <summary>Writes at an absolute position already written (a size field), without moving on.</summary>
        public TdrError.ErrorType writeUInt16(ushort src, int pos)
        {
            return pos + 2 > position ? TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE : writeAt(src, 2, pos);
        }

        public TdrError.ErrorType writeBytes(ref byte[] src, int count)
        {
            if (src == null || count < 0 || src.Length < count)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (position + count > length)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            Array.Copy(src, 0, beginPtr, position, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private TdrError.ErrorType write(ulong value, int count)
        {
            TdrError.ErrorType ret = writeAt(value, count, position);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                position += count;
            }
            return ret;
        }

        private TdrError.ErrorType writeAt(ulong value, int count, int pos)
        {
            if (pos < 0 || pos + count > length)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            for (int i = count - 1; i >= 0; i--)
            {
                beginPtr[pos + i] = (byte)value;
                value >>= 8;
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
