/*
 * Three notification messages are defined here, and each converts between its public fields and a
 * byte stream through the tsf4g TDR buffer types. The byte[] overloads of pack, unpack and load
 * check the array and size, wrap them in a TdrWriteBuf or TdrReadBuf, call the buffer overload and
 * report how many bytes were used. The buffer overloads write or read fields strictly in
 * declaration order and stop at the first non-success code, so the packing and reading sides must
 * keep the same order. visualize renders the same fields as indented text and hands nested
 * RelayAddr and CSResend values to their own visualize methods. getSizeInfo only reports that no
 * size field exists, and unpack and load overwrite an instance's fields in place, so a reused
 * object keeps older values in anything the current read does not reach.
 */
using tsf4g_tdr_csharp;

namespace cs_relay
{
    /// <summary>
    /// Carries two 64-bit tick values and a count-prefixed list of at most 32 CSResend records;
    /// packed, it is 8 + 8 + 1 header bytes followed by bCSResendCount packed records.
    /// </summary>
    public class CSResendNtf : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSResendNtf() 
        {
            // The field initializer for astCSResend has already run when this body executes, so
            // slot 0 gets a usable record; packing a count of 1 works on a fresh object, while a
            // larger count needs a longer array assigned first.
            astCSResend[0] = new CSResend();
        }
        
        /// <summary>
        /// Per-class identifier; the other two classes here use 24 and 25.
        /// </summary>
        public static readonly int CLASS_ID = 23;
        /// <summary>
        /// Every pack, unpack and load raises a cutVer of 0 or lowers one above CURRVERSION to
        /// CURRVERSION, so with both constants at 1 a requested version of 0 or 7 ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        
        public long llTicks;
        public long llServerTicks;
        /// <summary>
        /// Number of meaningful entries in astCSResend, sent as one unsigned byte; pack, unpack and
        /// visualize reject values above 32.
        /// </summary>
        public byte bCSResendCount;
        /// <summary>
        /// Must hold at least bCSResendCount records for pack; unpack grows it to exactly the count
        /// when it is too short and never shrinks it, and load grows it to 32.
        /// </summary>
        public CSResend[] astCSResend=new CSResend[1];
        public static int usereflection;
        
        /// <summary>
        /// Performs no setup and returns success; defaults come from the constructor and field
        /// initializers.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
        
        /// <summary>
        /// Rejects a null or empty array and a size larger than the array, then packs into a write
        /// buffer limited to the first size bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
            
            // buffer and usedSize are replaced only on success; a failed pack leaves both as the
            // caller passed them.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return iRet;
        }
        
        /// <summary>
        /// Writes llTicks, llServerTicks, the count byte and then each record in that order; a
        /// count of 2 gives the 17 header bytes followed by two packed CSResend records.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = destBuf.writeInt64(llTicks);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            iRet = destBuf.writeInt64(llServerTicks);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            
            // The count byte is written before the two checks below, so when either check fails
            // the write buffer already holds the 17 header bytes.
            iRet = destBuf.writeUInt8(bCSResendCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            // Counts 0 through 32 pass; 33 or more return TDR_ERR_REFER_SURPASS_COUNT.
            if (32 < bCSResendCount)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Pack never grows the array: a count of 3 with the default one-slot array returns
            // TDR_ERR_VAR_ARRAY_CONFLICT here.
            if (astCSResend.Length < bCSResendCount)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            // Each record packs with the same adjusted cutVer, and the first failing record ends
            // the loop with its own code.
            for (int i = 0; i < bCSResendCount; i++)
            {
                iRet = astCSResend[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Unlike pack, usedSize is set whether or not reading succeeds, so after a failure it
        /// shows how far the read got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads fields in the order pack wrote them; on the first read that returns an error it
        /// stops, leaving the fields read before it already overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt64(ref llTicks);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            iRet = srcBuf.readInt64(ref llServerTicks);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            
            iRet = srcBuf.readUInt8(ref bCSResendCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            // Same 32 limit as pack; the check comes after bCSResendCount was overwritten, so a
            // rejected count remains in the field.
            if (32 < bCSResendCount)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // The array is replaced only when too short: a count of 5 over a one-slot array
            // allocates five fresh records, while a later count of 2 reuses those five and leaves
            // entries 2 to 4 with older data.
            if (astCSResend.Length < bCSResendCount)
            {
                astCSResend = new CSResend[bCSResendCount];
                for (int i=0; i < bCSResendCount; i++)
                {
                    astCSResend[i] = new CSResend();
                }
            }
            
            // Records are unpacked in place into the existing objects, one after another from the
            // stream.
            for (int i = 0; i < bCSResendCount; i++)
            {
                iRet = astCSResend[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }
            }
            
            return iRet;
        }

        /// <summary>
        /// Same argument checks and usedSize reporting as the byte[] unpack, but reads through
        /// load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads the same header as unpack, then loads 32 CSResend records whatever bCSResendCount
        /// holds, so the input must contain all 32 record slots.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcCtrlBuf, uint cutVer)
        {
            //如果只是读取数据,则可以将控制信息的字节序切换成数据本身的字节序关闭
            srcCtrlBuf.disableEndian();
            
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcCtrlBuf.readInt64(ref llTicks);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            iRet = srcCtrlBuf.readInt64(ref llServerTicks);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            
            iRet = srcCtrlBuf.readUInt8(ref bCSResendCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            // Grows to 32 fresh records only when shorter; an array of 32 or more is reused and
            // its first 32 entries overwritten.
            if (astCSResend.Length < 32)
            {
                astCSResend = new CSResend[32];
                for (int i=0; i < 32; i++)
                {
                    astCSResend[i] = new CSResend();
                }
            }
            
            // Entries past bCSResendCount are loaded as well, so afterwards the array holds 32
            // read records while the count may be smaller.
            for (int i = 0; i < 32; i++)
            {
                iRet = astCSResend[i].load(ref srcCtrlBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }
            }
            
            return iRet;
        }        
        
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and assigns its contents to buffer even when
        /// rendering fails part way, so buffer may hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints both ticks in decimal and the count as two hex digits, so a count of 10 shows as
        /// 0x0a, then an [astCSResend] index line and the nested fields for each present record.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTicks]", "{0:d}", llTicks);
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llServerTicks]", "{0:d}", llServerTicks);
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCSResendCount]", "0x{0:x2}", bCSResendCount);
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }
            }
             // A count above 32 returns an error after the three scalar lines have already been
             // printed.
             if (32 < bCSResendCount)
             {
                 TdrDebug.tdrTrace();
                 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
             }
            for (int i = 0; i < bCSResendCount; i++)
            {
                // Null slots are skipped without output, so printed indices can have gaps.
                if (null == astCSResend[i]) continue;
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCSResend]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }
                // A negative indent passes to the nested record unchanged; otherwise it goes one
                // level deeper, so indent 2 becomes 3.
                if (0 > indent)
                {
                    iRet = astCSResend[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astCSResend[i].visualize(ref destBuf, indent+1, separator);
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Checks array length against size, then delegates; the result comes from the overload
        /// below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);
            
            return iRet;
        }
        
        /// <summary>
        /// Reports that this type defines no size field; sizeInfo is left unchanged and srcBuf is
        /// not read.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

namespace cs_relay
{
    /// <summary>
    /// Carries a single 32-bit iClientOrderID, so its packed form is 4 bytes and every path reads
    /// or writes only that field.
    /// </summary>
    public class CSPingNtf : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSPingNtf() 
        {
        }
        
        public static readonly int CLASS_ID = 24;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        
        public int iClientOrderID;
        public static int usereflection;
        
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
        
        /// <summary>
        /// On success usedSize becomes the bytes written, 4 for this message; on failure buffer and
        /// usedSize stay as passed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return iRet;
        }
        
        /// <summary>
        /// After the cutVer adjustment only iClientOrderID is written, as a 32-bit integer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = destBuf.writeInt32(iClientOrderID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// usedSize is reported even when the read fails, matching the other unpack wrappers.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Overwrites iClientOrderID from the next 4 bytes; a read error is returned as is and
        /// nothing else is touched.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt32(ref iClientOrderID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Same checks as the byte[] unpack, reading through load instead.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads the same single field as unpack; srcCtrlBuf arrives by ref, so the disableEndian
        /// change remains on the caller's buffer after return.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcCtrlBuf, uint cutVer)
        {
            //如果只是读取数据,则可以将控制信息的字节序切换成数据本身的字节序关闭
            srcCtrlBuf.disableEndian();
            
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcCtrlBuf.readInt32(ref iClientOrderID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            return iRet;
        }        
        
        public TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Writes one line for iClientOrderID in decimal form.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClientOrderID]", "{0:d}", iClientOrderID);
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }
            }
            return iRet;
        }
        
        /// <summary>
        /// Checks array length against size, then delegates to the overload that reports no size
        /// field.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);
            
            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}

namespace cs_relay
{
    /// <summary>
    /// Pairs a nested RelayAddr with a signed byte chCPU; its packed form is the RelayAddr's bytes
    /// followed by one byte, and each method delegates the first part to RelayAddr.
    /// </summary>
    public class CSReportCPUNtf : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReportCPUNtf() 
        {
            // pack, unpack, load and visualize all call straight into stRelayAddr, so it must stay
            // non-null; the constructor creates it.
            stRelayAddr = new cs_relay.RelayAddr();
        }
        
        public static readonly int CLASS_ID = 25;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        
        public RelayAddr stRelayAddr;
        public sbyte chCPU;
        public static int usereflection;
        
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
        
        /// <summary>
        /// Same wrapper rules as the other pack overloads: buffer and usedSize change only when
        /// packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return iRet;
        }
        
        /// <summary>
        /// Packs the nested address first with the same adjusted cutVer, then chCPU; a failure
        /// inside RelayAddr.pack returns before chCPU is written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = stRelayAddr.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            iRet = destBuf.writeInt8(chCPU);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// usedSize is set after the read, successful or not.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads the address then chCPU, mirroring pack, and overwrites stRelayAddr's fields in
        /// place.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = stRelayAddr.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            iRet = srcBuf.readInt8(ref chCPU);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Same checks as the byte[] unpack, reading through load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// RelayAddr.load receives the same buffer after disableEndian, so the nested read runs
        /// with that setting too.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcCtrlBuf, uint cutVer)
        {
            //如果只是读取数据,则可以将控制信息的字节序切换成数据本身的字节序关闭
            srcCtrlBuf.disableEndian();
            
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = stRelayAddr.load(ref srcCtrlBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            iRet = srcCtrlBuf.readInt8(ref chCPU);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            
            return iRet;
        }        
        
        public TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints a [stRelayAddr] header, the address fields one level deeper or at an unchanged
        /// negative indent, then chCPU as two hex digits.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRelayAddr]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stRelayAddr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stRelayAddr.visualize(ref destBuf, indent+1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                TdrDebug.tdrTrace();
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chCPU]", "0x{0:x2}", chCPU);
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    TdrDebug.tdrTrace();
                    return iRet;
                }
            }
            return iRet;
        }
        
        /// <summary>
        /// Checks array length against size, then delegates to the overload that reports no size
        /// field.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                TdrDebug.tdrTrace();
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);
            
            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is untouched and srcBuf is not read.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
