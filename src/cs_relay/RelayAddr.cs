/*
 * Encodes a relay endpoint (a 32-bit IP value and a 16-bit port) to and from byte buffers using
 * the tsf4g_tdr_csharp buffer types, and renders it as text. Each byte-array or string entry point
 * checks its arguments, wraps the data in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and hands off
 * to a buffer overload that does the field work. Fields always go in the same order, ulRelayIP
 * then wRelayPort, so the writer and the reader must agree on that six-byte layout. unpack and
 * load perform the same reads, except that load first calls disableEndian on the read buffer.
 */
namespace cs_relay
{
public class RelayAddr : tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
{

    public RelayAddr()
    {
    }

    public static readonly  int  CLASS_ID = 1;
    public static readonly  uint  BASEVERSION = 1;
    public static readonly  uint  CURRVERSION = 1;

    /// <summary>
    /// Written and read as four bytes ahead of the port; visualize shows it through printTdrIP
    /// rather than as a plain number.
    /// </summary>
    public uint  ulRelayIP;
    /// <summary>
    /// Two bytes that follow the IP, so one encoded record takes 4 + 2 = 6 bytes.
    /// </summary>
    public ushort  wRelayPort;
    public static int usereflection = 0;

    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {

        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Returns an error, before any write, for a null or empty array or a size larger than the
        // array; for example, size 10 against a 6-byte array fails here.
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {

            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        
        // buffer and usedSize change only on success, so after any failure the caller's usedSize
        // keeps its earlier value.
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer is reassigned from destBuf.getBeginPtr(), so callers should keep using the
            // reference that comes back through the ref parameter.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION; with both constants at 1,
        // 0 becomes 1 and 7 becomes 1, so every call goes ahead at version 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        // Fails only when the normalised version is below BASEVERSION, which cannot happen while
        // both constants equal 1.
        if (BASEVERSION > cutVer)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        iRet = destBuf.writeUInt32(ulRelayIP);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }

        // Each write's error returns at once, so a failed IP write means the port is never
        // written.
        iRet = destBuf.writeUInt16(wRelayPort);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }
        
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // usedSize is set even when unpacking fails, giving the read buffer's used size at the
        // point where reading stopped.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        // Fields are overwritten in place, so if the port read fails, ulRelayIP already holds the
        // newly read value.
        iRet = srcBuf.readUInt32(ref ulRelayIP);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wRelayPort);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }
        
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {

        // This call is the only difference from unpack, since both then run the same two reads;
        // srcBuf is passed by ref, so the setting is applied to the caller's buffer.
        srcBuf.disableEndian();

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        iRet = srcBuf.readUInt32(ref ulRelayIP);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wRelayPort);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }
        
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {

        // A fresh visual buffer is used each time, and buffer receives its text even when
        // formatting returns an error partway through.
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        // printTdrIP shows the 32-bit value in IP form, while the port below is formatted as a
        // decimal integer with {0:d}.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printTdrIP(ref destBuf, indent, separator, "[ulRelayIP]", this.ulRelayIP);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wRelayPort]", "{0:d}", this.wRelayPort);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }
        
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {

        // Unlike the other byte-array entry points, buffer is not tested for null, so a null
        // buffer reaches GetLength and throws instead of returning an error code.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {

        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so the
        // byte-array overload gives this code whenever its checks pass.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

};

}
