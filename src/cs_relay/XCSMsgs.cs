/*
 * Three fixed-layout wire messages: an acknowledgement carrying a result code and up to 16 relay
 * addresses, a single relay address paired with a ping value, and a report listing up to 16 such
 * pairs. Each type offers the same four operations. pack and unpack write or read only the counted
 * elements, load reads a fixed block of 16 elements, and visualize renders the fields as indented
 * text. The array types call the matching method on each RelayAddr or RelayPing element and pass
 * along the same buffer and version, so nested types are encoded inline, one after another. Each
 * byte-array overload builds a TdrWriteBuf or TdrReadBuf and delegates to the buffer-based
 * overload of the same name.
 */
using System;
namespace cs_relay
{
    /// <summary>
    /// Acknowledgement message: a 32-bit signed result followed by a one-byte element count and
    /// that many RelayAddr records. The count must stay between 0 and 16, and the array must hold
    /// at least as many entries as the count before packing.
    /// </summary>
    public class CSPingTargetAck : tsf4g_tdr_csharp.IPackable,
        tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Starts with a one-element array holding a ready RelayAddr, so a count of 0 or 1 packs
        /// without further setup. A larger count needs a longer array first, or pack fails with
        /// TDR_ERR_VAR_ARRAY_CONFLICT.
        /// </summary>
        public CSPingTargetAck()
        {
            astRelayAddr = new RelayAddr[1];
            astRelayAddr[0] = new RelayAddr();
        }

        /// <summary>
        /// Encoded first, as a 4-byte signed integer; visualize prints it in decimal.
        /// </summary>
        public int iResult;
        /// <summary>
        /// Number of leading astRelayAddr entries that pack, unpack and visualize handle. Values
        /// above 16 are rejected, but pack only checks this after the byte has already been
        /// written.
        /// </summary>
        public byte bRelayAddrCount;
        /// <summary>
        /// May be longer than the count. Entries past the count are ignored by pack and visualize,
        /// and unpack leaves them untouched.
        /// </summary>
        public RelayAddr[] astRelayAddr;

        public static int usereflection = 0;

        /// <summary>
        /// Numeric type identifier: 5 here, 6 for RelayPing and 7 for CSReportPingReq.
        /// </summary>
        public static readonly int CLASS_ID = 5;
        /// <summary>
        /// Together these bound the accepted cutVer. A cutVer of 0, or one above CURRVERSION, is
        /// replaced by CURRVERSION. A cutVer below BASEVERSION is then rejected.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region Function

        /// <summary>
        /// Does no work and always reports success. Field defaults come from the constructor
        /// instead.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array. On success it hands
        /// back the buffer and the number of bytes written. On failure it leaves both ref arguments
        /// as they were, even though bytes may already be in the array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref System.Byte[] buffer,
            int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Takes the buffer back from the writer rather than assuming the caller's array is
                // still the one in use.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
            ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // With both constants at 1, a cutVer of 0 becomes 1 and a cutVer of 7 also becomes 1.
            // Every call therefore encodes at version 1, and the same cutVer is handed to each
            // nested RelayAddr.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Field order here defines the wire layout: 4 bytes of result, 1 byte of count, then
            // count RelayAddr encodings back to back. unpack and load must read in this same
            // order.
            iRet = destBuf.writeInt32(iResult);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = destBuf.writeUInt8(bRelayAddrCount);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            // The count byte is already in the buffer by this point. A count of 17 therefore
            // returns an error after writing five bytes, and the wrapper reports no used size.
            if (16 < bRelayAddrCount)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Guards against indexing past the array. For example, a count of 3 with the
            // constructor's one-element array fails here instead of throwing.
            if (astRelayAddr.Length < bRelayAddrCount)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Stops at the first element that fails. Elements packed before it stay in the buffer.
            for (int i = 0; i < bRelayAddrCount; ++i)
            {
                iRet = astRelayAddr[i].pack(ref destBuf, cutVer);
                if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when decoding fails, so the caller can see how far
        /// reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref System.Byte[] buffer,
            int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads into the instance fields directly, so a failure part way through leaves this
            // object partly overwritten.
            iRet = srcBuf.readInt32(ref iResult);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bRelayAddrCount);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            // Rejects a decoded count over 16 before touching the array, so a corrupt count byte
            // such as 200 cannot cause a large allocation.
            if (16 < bRelayAddrCount)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Replaces the array only when it is too short, and sizes the new one to exactly the
            // count. A decoded count of 4 on a one-element array yields four fresh RelayAddr
            // objects. A longer existing array is reused, and its extra entries keep whatever they
            // held before.
            if (astRelayAddr.Length < bRelayAddrCount)
            {
                astRelayAddr = new RelayAddr[bRelayAddrCount];
                for (int i = 0; i < bRelayAddrCount; ++i)
                {
                    astRelayAddr[i] = new RelayAddr();
                }
            }

            // Each element reads its own encoding from the shared reader, so the elements must
            // appear consecutively in the input.
            for (int i = 0; i < bRelayAddrCount; ++i)
            {
                iRet = astRelayAddr[i].unpack(ref srcBuf, cutVer);
                if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Same buffer checks and usedSize reporting as the byte-array unpack. The difference is
        /// that it decodes the fixed 16-slot layout read by the buffer-based load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer,
            int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before any read, so this setting applies to every field read here, including
            // those of the nested RelayAddr loads that share this reader.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Same leading fields as unpack, but the count is not range-checked here, because the
            // loop below never uses it.
            iRet = srcBuf.readInt32(ref iResult);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bRelayAddrCount);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            // Makes sure all 16 slots exist. An array of 16 or more is kept as it is, while a
            // shorter one is replaced with 16 new entries.
            if (astRelayAddr.Length < 16)
            {
                astRelayAddr = new RelayAddr[16];
                for (int i = 0; i < 16; ++i)
                {
                    astRelayAddr[i] = new RelayAddr();
                }
            }

            // Always loads 16 RelayAddr records, whatever the count byte says. This assumes a
            // layout where unused slots are still present. With a count of 2, for example, 14
            // further records are still consumed.
            for (int i = 0; i < 16; ++i)
            {
                iRet = astRelayAddr[i].load(ref srcBuf, cutVer);
                if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and returns its text through buffer. The text is
        /// returned even when rendering stops early with an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf vBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref vBuf, indent, separator);

            buffer = vBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints each field on its own line, using the given indent and separator. Nested records
        /// are printed one level deeper.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[iResult]", "{0:d}", iResult);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            // The count is shown as two-digit hexadecimal, so a count of 12 appears as 0x0c.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[bRelayAddrCount]", "0x{0:x2}", bRelayAddrCount);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            // Runs after the count line is printed, so an out-of-range count still shows up in the
            // output before the error is returned.
            if (16 < bRelayAddrCount)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < bRelayAddrCount; ++i)
            {
                // Null slots are skipped silently, so their index does not appear in the output.
                if (null == astRelayAddr[i])
                {
                    continue;
                }
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                    "[astRelayAddr]", i, true);
                if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }

                // A negative indent is passed through unchanged rather than incremented, so nested
                // records keep the caller's flat layout.
                if (0 > indent)
                {
                    iRet = astRelayAddr[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astRelayAddr[i].visualize(ref destBuf, indent + 1, separator);
                }
                if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Validates the buffer and wraps it in a reader, but the result comes entirely from the
        /// overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(System.Byte[] buffer,
            int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Ignores its arguments, leaves sizeInfo as it was, and always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
            tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        #endregion
    }
}
namespace cs_relay
{
    /// <summary>
    /// Record pairing a RelayAddr with a 32-bit unsigned ping value. It is used both on its own and
    /// as the element type of CSReportPingReq. There is no count field, so the encoding is always
    /// one address followed by 4 bytes.
    /// </summary>
    public class RelayPing : tsf4g_tdr_csharp.IPackable,
        tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Creates the nested address up front, because pack, unpack, load and visualize all
        /// dereference stRelayAddr without a null check.
        /// </summary>
        public RelayPing()
        {
            stRelayAddr = new RelayAddr();
        }

        /// <summary>
        /// Encoded inline before dwPing, using RelayAddr's own layout.
        /// </summary>
        public RelayAddr stRelayAddr;
        /// <summary>
        /// Unsigned 4-byte value written after the address; visualize prints it in decimal.
        /// </summary>
        public uint dwPing;

        public static int usereflection = 0;

        public static readonly int CLASS_ID = 6;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region Function

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Same contract as the other byte-array pack overloads: ref arguments change only on
        /// success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref System.Byte[] buffer,
            int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
            ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The address goes first and dwPing last. Changing this order changes the wire format
            // that unpack and load expect.
            iRet = stRelayAddr.pack(ref destBuf, cutVer);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwPing);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is reported after every attempt, successful or not.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref System.Byte[] buffer,
            int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The nested address is decoded in place, so the object created by the constructor is
            // reused, not replaced.
            iRet = stRelayAddr.unpack(ref srcBuf, cutVer);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwPing);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer,
            int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Affects the shared reader, so the nested stRelayAddr.load below reads with the same
            // setting.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // A failure in the nested address stops the load before dwPing is read, leaving dwPing
            // at its previous value.
            iRet = stRelayAddr.load(ref srcBuf, cutVer);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwPing);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Returns the rendered text even if rendering stopped early with an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf vBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref vBuf, indent, separator);

            buffer = vBuf.getVisualBuf();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Prints a header line for the nested address, and its fields follow at the deeper
            // indent chosen below.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[stRelayAddr]", true);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            // A non-negative indent grows by one for the nested address. For example, indent 2
            // prints the address fields at 3, while indent -1 stays -1.
            if (0 > indent)
            {
                iRet = stRelayAddr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stRelayAddr.visualize(ref destBuf, indent + 1, separator);
            }
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            // dwPing is printed after the whole nested address block, matching the encoding order.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[dwPing]", "{0:d}", dwPing);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks only for an empty buffer or an oversized size before delegating.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(System.Byte[] buffer,
            int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always reports that no size information is defined and leaves sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
            tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        #endregion
    }
}
namespace cs_relay
{
    /// <summary>
    /// Report message: a one-byte count followed by that many RelayPing records, at most 16. Unlike
    /// CSPingTargetAck, there is no leading result field, so the count is the first byte on the
    /// wire.
    /// </summary>
    public class CSReportPingReq : tsf4g_tdr_csharp.IPackable,
        tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// As in CSPingTargetAck, the single pre-built element lets a count of 0 or 1 pack with no
        /// further setup.
        /// </summary>
        public CSReportPingReq()
        {
            astRelayPing = new RelayPing[1];
            astRelayPing[0] = new RelayPing();
        }

        /// <summary>
        /// Limits how many leading astRelayPing entries are encoded, decoded or printed; it must be
        /// 0 to 16.
        /// </summary>
        public byte bRelayPingCount;
        /// <summary>
        /// Each element carries its own address and ping, so an encoded report of n entries takes
        /// one count byte plus n RelayPing encodings.
        /// </summary>
        public RelayPing[] astRelayPing;

        public static int usereflection = 0;

        public static readonly int CLASS_ID = 7;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region Function

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Returns the writer's buffer and used size only when the whole report was packed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref System.Byte[] buffer,
            int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
            ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before it is validated, so a count over 16 leaves one byte in
            // the buffer before the error.
            iRet = destBuf.writeUInt8(bRelayPingCount);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            if (16 < bRelayPingCount)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array must cover the count before any element is written. A count of 5 with a
            // shorter array fails here with nothing past the count byte written.
            if (astRelayPing.Length < bRelayPingCount)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Each RelayPing writes its address and then its ping, so the records come out as
            // consecutive address-and-ping pairs.
            for (int i = 0; i < bRelayPingCount; ++i)
            {
                iRet = astRelayPing[i].pack(ref destBuf, cutVer);
                if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Wraps the bytes in a reader and reports how many were consumed, whether or not decoding
        /// succeeded.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref System.Byte[] buffer,
            int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bRelayPingCount);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            // Checked before the array is resized, which caps any allocation at 16 elements.
            if (16 < bRelayPingCount)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows to exactly the decoded count, and only when needed. An existing longer array
            // is reused, and its entries past the count keep earlier contents.
            if (astRelayPing.Length < bRelayPingCount)
            {
                astRelayPing = new RelayPing[bRelayPingCount];
                for (int i = 0; i < bRelayPingCount; ++i)
                {
                    astRelayPing[i] = new RelayPing();
                }
            }

            for (int i = 0; i < bRelayPingCount; ++i)
            {
                iRet = astRelayPing[i].unpack(ref srcBuf, cutVer);
                if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for the fixed 16-slot layout. Buffer checks match unpack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer,
            int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied to the shared reader before the count is read, so every nested RelayPing and
            // RelayAddr read follows it too.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bRelayPingCount);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            // Guarantees 16 addressable slots before the fixed loop below, keeping an array that
            // is already large enough.
            if (astRelayPing.Length < 16)
            {
                astRelayPing = new RelayPing[16];
                for (int i = 0; i < 16; ++i)
                {
                    astRelayPing[i] = new RelayPing();
                }
            }

            // Reads all 16 RelayPing slots regardless of bRelayPingCount. The count byte read
            // above is stored but does not limit how much input is consumed.
            for (int i = 0; i < 16; ++i)
            {
                iRet = astRelayPing[i].load(ref srcBuf, cutVer);
                if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Returns the text rendered so far, even on error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf vBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref vBuf, indent, separator);

            buffer = vBuf.getVisualBuf();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Printed as two hex digits, so a count of 16 shows as 0x10.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[bRelayPingCount]", "0x{0:x2}", bRelayPingCount);
            if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            // An out-of-range count ends rendering after the count line, and no elements are
            // printed.
            if (16 < bRelayPingCount)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Each present element gets an indexed header line, then its own address and ping
            // lines at the deeper indent.
            for (int i = 0; i < bRelayPingCount; ++i)
            {
                if (null == astRelayPing[i])
                {
                    continue;
                }
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                    "[astRelayPing]", i, true);
                if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }

                if (0 > indent)
                {
                    iRet = astRelayPing[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astRelayPing[i].visualize(ref destBuf, indent + 1, separator);
                }
                if ((int)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Delegates to the overload below after the same empty-buffer and size checks as the other
        /// byte-array methods.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(System.Byte[] buffer,
            int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Size information is not defined for this type, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
            tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        #endregion
    }
}
