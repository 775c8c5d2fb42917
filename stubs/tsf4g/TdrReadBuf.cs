// Stand-in for the TDR runtime's read buffer: reads scalars in network byte order (host order after
// disableEndian) from the start of a byte array.
using System;

namespace tsf4g_tdr_csharp
{
    public class TdrReadBuf
    {
        private byte[] beginPtr;
        private int position;
        private int length;
        private bool isNetEndian = true;

        public TdrReadBuf(ref byte[] ptr, int size)
        {
            beginPtr = ptr;
            length = Math.Min(size, ptr == null ? 0 : ptr.Length);
        }

        public int getUsedSize() { return position; }
        public int getLeftSize() { return length - position; }
        public void disableEndian() { isNetEndian = false; }

        public TdrError.ErrorType readUInt8(ref byte dest) { ulong v; TdrError.ErrorType ret = read(1, out v); if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (byte)v; return ret; }
        public TdrError.ErrorType readInt8(ref sbyte dest) { ulong v; TdrError.ErrorType ret = read(1, out v); if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (sbyte)v; return ret; }
        public TdrError.ErrorType readUInt16(ref ushort dest) { ulong v; TdrError.ErrorType ret = read(2, out v); if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (ushort)v; return ret; }
        public TdrError.ErrorType readInt16(ref short dest) { ulong v; TdrError.ErrorType ret = read(2, out v); if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (short)v; return ret; }
        public TdrError.ErrorType readUInt32(ref uint dest) { ulong v; TdrError.ErrorType ret = read(4, out v); if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (uint)v; return ret; }
        public TdrError.ErrorType readInt32(ref int dest) { ulong v; TdrError.ErrorType ret = read(4, out v); if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (int)v; return ret; }
        public TdrError.ErrorType readInt64(ref long dest) { ulong v; TdrError.ErrorType ret = read(8, out v); if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (long)v; return ret; }

        public TdrError.ErrorType readBytes(ref byte[] dest, int count)
        {
            if (dest == null || count < 0 || dest.Length < count)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (count > getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            Array.Copy(beginPtr, position, dest, 0, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private TdrError.ErrorType read(int count, out ulong value)
        {
            value = 0;
            if (count > getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            bool bigEndian = isNetEndian || !BitConverter.IsLittleEndian;
            for (int i = 0; i < count; i++)
            {
                value = (value << 8) | beginPtr[position + (bigEndian ? i : count - 1 - i)];
            }
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
