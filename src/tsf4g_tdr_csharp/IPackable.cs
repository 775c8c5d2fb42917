/*
 * Declares the contract for types that convert to and from byte buffers, with every outcome
 * reported as a TdrError.ErrorType code. The combined interface adds variants that take buffer
 * objects, plus size probing and a text rendering.
 */
using System;

namespace tsf4g_tdr_csharp
{
    public interface IPackable
    {
        /// <summary>
        /// usedSize is passed by ref so the implementer can hand back a count through it.
        /// </summary>
        TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer);
    }

    public interface IUnpackable
    {
        TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer);
    }

    public interface tsf4g_csharp_interface : IPackable, IUnpackable
    {
        // 构造函数
        TdrError.ErrorType construct();
        TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer);
        TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer);
        TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer);
        TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer);
        /// <summary>
        /// The size comes back through sizeInfo, since the return value carries only the error
        /// code.
        /// </summary>
        TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo);
        TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo);
        TdrError.ErrorType visualize(ref string buffer, int indent, char separator);
        TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator);

    }
}
