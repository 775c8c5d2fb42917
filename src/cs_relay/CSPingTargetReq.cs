/*
 * Holds two one-byte settings, bRelayCountLimit and bSeatCount, and moves them between the object
 * and the TDR buffer types of tsf4g_tdr_csharp. Each operation has two layers. A byte[] entry
 * point checks the array against size, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and
 * calls the overload taking that wrapper, which does the field-by-field work. Every step returns a
 * TdrError.ErrorType and stops at the first non-success code, calling TdrDebug.tdrTrace first.
 * pack, unpack and load all handle bRelayCountLimit before bSeatCount, so bytes written by pack
 * read back in the same order.
 */
using tsf4g_tdr_csharp;


namespace cs_relay
{
    public class CSPingTargetReq: tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
    {

        public CSPingTargetReq()
        {
        }


        public static readonly int CLASS_ID = 4;
        /// <summary>
        /// Both version constants are 1. After the clamp in pack, unpack and load, every cutVer
        /// ends as 1, so the TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Both fields are plain bytes, so there is nothing to set up and this only reports
        /// success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            
            // Rejects a null or empty array, and a size larger than the array, e.g. size 8 on a
            // 4-byte array. Unlike unpack and load, this path returns without a trace call.
            if(buffer ==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // buffer and usedSize are written back only on success, so after a failure the
            // caller's usedSize keeps its old value.
            if ((int)TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                //update buffer
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            // Normalises the requested version: 0 means current, and anything above CURRVERSION is
            // clamped down, e.g. 0 becomes 1 and 7 becomes 1.
            if(cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }


            if (BASEVERSION > cutVer)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The wire order is fixed, bRelayCountLimit first and then bSeatCount; unpack and load
            // must read in this same order.
            iRet = destBuf.writeUInt8(bRelayCountLimit);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = destBuf.writeUInt8(bSeatCount);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is assigned whether or not the inner unpack succeeded, so on failure it
            // shows how far reading got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads mirror pack's write order; a failed first read leaves bSeatCount unchanged.
            iRet = srcBuf.readUInt8(ref bRelayCountLimit);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bSeatCount);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // load differs from unpack only by calling disableEndian on srcBuf before reading;
            // field order and version handling are the same.
            srcBuf.disableEndian();

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bRelayCountLimit);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bSeatCount);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            // The text gathered so far is handed back even when printing stopped on an error.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each byte prints as two lower-case hex digits under its bracketed name, e.g. 5 shows
            // as 0x05.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRelayCountLimit]", "0x{0:x2}", bRelayCountLimit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSeatCount]", "0x{0:x2}", bSeatCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            return iRet;

        }

        /// <summary>
        /// Validates size against the array and wraps it only to reach the reader overload, whose
        /// result is returned as is.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// No size information is defined for this type, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo and srcBuf untouched.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public byte bRelayCountLimit;
        public byte bSeatCount;

        public static int usereflection = 0;
    }
}
