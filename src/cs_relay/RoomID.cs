/*
 * Encodes a room identifier (a signed 16-bit nProject and an unsigned 32-bit dwID) into byte
 * buffers, decodes it from them, and prints it as text, all through tsf4g_tdr_csharp buffers. The
 * byte-array and string entry points check their arguments, build a TdrWriteBuf, TdrReadBuf or
 * TdrVisualBuf, and call the buffer overload that handles the fields. The order is fixed as
 * nProject first and dwID second, so the encoded form is six bytes and both sides must read it in
 * that order. load repeats unpack's reads but calls disableEndian on the read buffer first.
 */
namespace cs_relay
{
public class RoomID : tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
{

    public RoomID()
    {
    }

    public static readonly  int  CLASS_ID = 2;
    public static readonly  uint  BASEVERSION = 1;
    public static readonly  uint  CURRVERSION = 1;

    /// <summary>
    /// Signed, so it goes through writeInt16 and readInt16; negative values such as -3 survive a
    /// pack and unpack round trip as -3.
    /// </summary>
    public short  nProject;
    /// <summary>
    /// Four bytes placed after the two-byte nProject, for a total of 2 + 4 = 6 bytes per record.
    /// </summary>
    public uint  dwID;
    public static int usereflection = 0;

    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {

        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Any null or empty array, or a size above the array length, fails before a TdrWriteBuf is
        // created; a size of 8 on a 6-byte array is rejected.
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {

            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        
        // buffer and usedSize are assigned only when every field was written, so on error the
        // caller's values stay as they were.
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // Version normalisation maps 0 and anything above CURRVERSION to CURRVERSION; with both
        // constants at 1, cutVer 0 becomes 1 and 4 becomes 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        // After normalisation, this returns TDR_ERR_CUTVER_TOO_SMALL only if BASEVERSION is
        // greater than the normalised value, which cannot happen while both are 1.
        if (BASEVERSION > cutVer)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        iRet = destBuf.writeInt16(nProject);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }

        // Reached only if nProject was written; any failure here ends the pack with dwID's error
        // code.
        iRet = destBuf.writeUInt32(dwID);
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
        // Unlike pack, this assigns usedSize whether or not unpacking succeeded.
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
        
        // Reads straight into the fields, so a failure on dwID leaves nProject already replaced by
        // the newly read value.
        iRet = srcBuf.readInt16(ref nProject);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwID);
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

        // Switching endian handling off on srcBuf is the only step that sets load apart from
        // unpack; the change applies to the caller's buffer because it is passed by ref.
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
        
        iRet = srcBuf.readInt16(ref nProject);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }
        
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {

        // A new visual buffer per call means the returned string holds only this record's lines,
        // and it is assigned even on error.
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        // Both fields are printed as plain decimals with {0:d}, unlike RelayAddr, whose IP goes
        // through printTdrIP.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nProject]", "{0:d}", this.nProject);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            tsf4g_tdr_csharp.TdrDebug.tdrTrace();
            return iRet;
        }
        
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {

        // The buffer is not checked for null here, so a null array throws from GetLength instead
        // of giving TDR_ERR_INVALID_BUFFER_PARAMETER.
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

        // sizeInfo is never set; every call ends with TDR_ERR_HAVE_NOT_SET_SIZEINFO once the
        // byte-array checks pass.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

};

}
