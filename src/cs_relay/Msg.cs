/*
 * Defines four message records, each with one to three byte or int32 fields, that turn themselves
 * into bytes and back through the tsf4g TDR C# buffer types. Each class has the same set of paired
 * methods: a byte-array overload that checks the array, wraps it in a TdrWriteBuf or TdrReadBuf
 * and calls a stream overload that does the field work. pack writes the fields in declaration
 * order, while unpack and load read them back in that same order into the object's own fields.
 * visualize renders the fields as labelled text, and getSizeInfo only reports that no size
 * information is set. Every method reports failure through a TdrError.ErrorType return value
 * rather than by throwing, and stops at the first field that fails.
 */
namespace cs_relay
{
    /// <summary>
    /// Holds three one-byte fields whose packed form is three bytes: bFramePerSec, then bSeatCount,
    /// then bReconnect, with no header or length prefix written by this class.
    /// </summary>
    public class CSLoginReq : tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Per-class identifier; the four classes here use 11, 12, 13 and 14, and nothing in this
        /// file reads it.
        /// </summary>
        public static readonly int CLASS_ID = 11;
        /// <summary>
        /// Both version bounds are 1, so every cutVer given to pack, unpack or load ends up as 1
        /// after the clamping step, and all fields are always included.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Written first on the wire, as a single byte in the range 0 to 255; reordering these
        /// fields changes the byte layout that pack and unpack must agree on.
        /// </summary>
        public byte bFramePerSec;
        public byte bSeatCount;
        public byte bReconnect;

        /// <summary>
        /// Does no work and returns no error; the fields keep the C# default of 0, so a new
        /// instance packs to three zero bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Packs into a caller-owned array: validates it, wraps the first size bytes in a
        /// TdrWriteBuf, delegates to the stream overload, and only on success hands back the buffer
        /// and the byte count.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
                    )
        {
            // Rejects a null array, an empty one, or a size larger than the array; for example a
            // 2-byte array with size 3 fails here, while size 0 or a negative size is not tested
            // here and goes on to TdrWriteBuf.
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // size, not the array length, is the limit handed to the write buffer, so a 10-byte
            // array with size 2 gives only two bytes of room, too few for this message's three.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // buffer and usedSize are assigned only when packing succeeds; after a failure
                // usedSize keeps whatever the caller passed in, so callers must test the return
                // value before trusting it. A successful pack of this message gives usedSize 3.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Stream form of pack that clamps the version, then writes each field in order; a failed
        /// write returns at once, and bytes already written for earlier fields stay in destBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
                uint cutVer
                )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // cutVer 0 means the current version and anything above CURRVERSION is cut down to it:
            // 0 becomes 1, 7 becomes 1, and 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer =
                CURRVERSION;
            }
            // With BASEVERSION and CURRVERSION both 1, the clamped cutVer is always 1, so this
            // branch is reached only if those values are changed to differ.
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The write order here must match the read order in unpack and load; swapping two
            // writes without swapping the reads would put each value into the wrong field.
            ret = destBuf.writeUInt8(bFramePerSec);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            /* write "bSeatCount" whose type is uint8 to destBuf */
            ret = destBuf.writeUInt8(bSeatCount);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            /* write "bReconnect" whose type is uint8 to destBuf */
            ret = destBuf.writeUInt8(bReconnect);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            // Reaching this line means every write returned TDR_NO_ERROR, so that is the value
            // returned.
            return ret;
        }

        //从buffer中反序列化数据
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
                    )
        {

            // Same array checks as pack, but this path also calls tdrTrace before returning the
            // error code.
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not the read succeeded, to whatever srcBuf.getUsedSize()
            // reports at that point, so a failed read still changes the caller's usedSize.
            usedSize = srcBuf.getUsedSize();
                
            return ret;
        }


        //从流中中反序列化数据
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                    ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                        uint cutVer
                    )
        {
            // Reads straight into this object's fields in the order pack wrote them; when a read
            // fails partway, fields read before it already hold new values and later ones keep
            // their old values.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* read "bFramePerSec" whose type is uint8 from srcBuf */
            ret = srcBuf.readUInt8(ref bFramePerSec);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            /* read "bSeatCount" whose type is uint8 from srcBuf */
            ret = srcBuf.readUInt8(ref bSeatCount);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }
            /* read "bReconnect" whose type is uint8 from srcBuf */
            ret = srcBuf.readUInt8(ref bReconnect);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }
            

            return ret;
        }

        //临时加的load接口
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
                    )
        {

            // Identical checks and wrapping to the byte-array unpack; it differs only in calling
            // the stream load, and it also sets usedSize on failure.
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        //临时加的load接口
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                        uint cutVer
                    )
        {
            // Calling disableEndian on srcBuf is the only step that sets load apart from unpack,
            // and since srcBuf comes by ref the setting is left on the caller's buffer. All three
            // fields here are single bytes, so byte order cannot change the values read.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* read "bFramePerSec" whose type is uint8 from srcBuf */
            ret = srcBuf.readUInt8(ref bFramePerSec);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            /* read "bSeatCount" whose type is uint8 from srcBuf */
            ret = srcBuf.readUInt8(ref bSeatCount);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            /* read "bReconnect" whose type is uint8 from srcBuf */
            ret = srcBuf.readUInt8(ref bReconnect);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            return ret;
        }


        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and assigns it to buffer even when a field
        /// fails, so on error buffer holds only the lines printed before the failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                            ref string buffer,
                            int indent,
                            char separator
                            )
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints one labelled entry per field in declaration order, each with the given indent and
        /// separator, and returns the first error from printVariable without printing the remaining
        /// fields.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                                     ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
                                     int indent,
                                     char separator
                                     )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // The byte fields use the format 0x{0:x2}, giving two lowercase hex digits: a
            // bFramePerSec of 30 shows as 0x1e and 200 as 0xc8.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFramePerSec]", "0x{0:x2}", this.bFramePerSec);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            /* visualize "bSeatCount" whose type is uint8 to destBuf */
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSeatCount]", "0x{0:x2}", this.bSeatCount);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            /* visualize "bReconnect" whose type is uint8 to destBuf */
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReconnect]", "0x{0:x2}", this.bReconnect);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Unlike pack and unpack there is no null test, so a null buffer makes buffer.GetLength(0)
        /// throw NullReferenceException; a valid buffer always gets the stream overload's
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO back.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
                    byte[] buffer,
                    int size,
                    ref uint sizeInfo
                    )
        {
            if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and never reads srcBuf or changes
        /// sizeInfo, so callers cannot get a message length from this class.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
                    tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                    ref uint sizeInfo
                    )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        public static int usereflection = 0;
    }



    /// <summary>
    /// Holds one int32 field, so a packed instance is four bytes; CSLogoutAck has the same layout,
    /// and only the surrounding context tells the two apart.
    /// </summary>
    public class CSLoginAck : tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Identifier 12; the packed bytes do not include it.
        /// </summary>
        public static readonly int CLASS_ID = 12;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Holds any int32 value, negatives included; the sign goes through writeInt32 and
        /// readInt32 as part of the 32-bit value.
        /// </summary>
        public int iResult;

        /// <summary>
        /// Leaves iResult at its default of 0, so a fresh instance packs to four zero bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
                    )
        {
            // A 3-byte array, or a larger array with size below 4, passes this check but leaves
            // too little room, so the failure then comes from writeInt32 instead.
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // On success usedSize becomes 4 for this message, since its only field is a 32-bit
                // integer.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
                uint cutVer
                )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // As in every pack here, any cutVer clamps to 1, because both version bounds are 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer =
                CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The only write; its result is the method's result, so a too-small buffer shows up as
            // the error writeInt32 returns.
            ret = destBuf.writeInt32(iResult);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            return ret;
        }

        //从buffer中反序列化数据
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
                    )
        {

            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // After a failed read usedSize still reflects srcBuf's position, so it cannot be used
            // as a success signal.
            usedSize = srcBuf.getUsedSize();
                
            return ret;
        }


        //从流中中反序列化数据
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                    ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                        uint cutVer
                    )
        {
            // One four-byte read into iResult; the same clamping as pack runs first but cannot
            // reject anything while both versions are 1.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* read "iResult" whose type is int32 from srcBuf */
            ret = srcBuf.readInt32(ref iResult);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }
            

            return ret;
        }

        //临时加的load接口
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
                    )
        {

            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        //临时加的load接口
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                        uint cutVer
                    )
        {
            // Unlike the one-byte fields of the request classes, iResult spans four bytes, so
            // whatever byte-order handling disableEndian turns off can change the value read; the
            // same bytes may decode differently through load and through unpack.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* read "iResult" whose type is int32 from srcBuf */
            ret = srcBuf.readInt32(ref iResult);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            return ret;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                            ref string buffer,
                            int indent,
                            char separator
                            )
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                                     ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
                                     int indent,
                                     char separator
                                     )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // The integer is printed with {0:d} in plain signed decimal, so -3 shows as -3 and 0
            // as 0.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
                    byte[] buffer,
                    int size,
                    ref uint sizeInfo
                    )
        {
            // A null buffer throws here instead of returning an error code, since only emptiness
            // and size are tested.
            if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
                    tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                    ref uint sizeInfo
                    )
        {
            // Always answers that no size information is set, leaving sizeInfo as the caller
            // passed it.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        public static int usereflection = 0;
    }



    /// <summary>
    /// Holds one byte field, bMode, so the packed form is exactly one byte with nothing else around
    /// it.
    /// </summary>
    public class CSLogoutReq : tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Identifier 13; nothing in this file reads it.
        /// </summary>
        public static readonly int CLASS_ID = 13;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Stored and sent as one raw byte, 0 to 255; this class applies no range check, so any
        /// byte value packs and unpacks unchanged.
        /// </summary>
        public byte bMode;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
                    )
        {
            // A one-byte array with size 1 passes these checks and has room for the single field.
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                // A successful pack of this message gives usedSize 1.
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
                uint cutVer
                )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // 0 and any value above 1 both become 1 here, so callers can pass 0 to mean the
            // current version.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer =
                CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The only field written; a failure here means nothing was packed for this message.
            ret = destBuf.writeUInt8(bMode);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            return ret;
        }

        //从buffer中反序列化数据
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
                    )
        {

            // Null, empty or undersized arrays are rejected before any read, leaving bMode and
            // usedSize untouched.
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is overwritten even when unpack fails.
            usedSize = srcBuf.getUsedSize();
                
            return ret;
        }


        //从流中中反序列化数据
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                    ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                        uint cutVer
                    )
        {
            // Reads one byte into bMode; with only one field there is no partly-updated state
            // across fields.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* read "bMode" whose type is uint8 from srcBuf */
            ret = srcBuf.readUInt8(ref bMode);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }
            

            return ret;
        }

        //临时加的load接口
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
                    )
        {

            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        //临时加的load接口
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                        uint cutVer
                    )
        {
            // Since bMode is a single byte, disabling byte-order handling does not change what is
            // read, so load and unpack give the same bMode; the setting still stays on the
            // caller's srcBuf afterwards.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* read "bMode" whose type is uint8 from srcBuf */
            ret = srcBuf.readUInt8(ref bMode);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            return ret;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                            ref string buffer,
                            int indent,
                            char separator
                            )
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                                     ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
                                     int indent,
                                     char separator
                                     )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A bMode of 2 prints as 0x02, the same two-digit lowercase hex format as the other
            // byte fields.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMode]", "0x{0:x2}", this.bMode);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
                    byte[] buffer,
                    int size,
                    ref uint sizeInfo
                    )
        {
            // Null is not tested here, so a null buffer throws rather than returning
            // TDR_ERR_INVALID_BUFFER_PARAMETER.
            if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
                    tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                    ref uint sizeInfo
                    )
        {
            // Never reports a size, whatever srcBuf holds.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        public static int usereflection = 0;
    }



    /// <summary>
    /// Same four-byte single-int32 layout as CSLoginAck; for equal iResult values both pack to
    /// identical bytes, so the type must come from context rather than from the data.
    /// </summary>
    public class CSLogoutAck : tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Identifier 14, the last of the four used in this file.
        /// </summary>
        public static readonly int CLASS_ID = 14;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Holds any int32; the result is kept as given, and no values are checked or interpreted
        /// here.
        /// </summary>
        public int iResult;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
                    )
        {
            // Checks the array before wrapping it; size, not the array length, sets how far the
            // writer may go.
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // On success the caller gets back the array from getBeginPtr and usedSize 4; on
                // failure neither is assigned.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
                uint cutVer
                )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // Clamping gives 1 for every input, so the version check below only matters if the
            // bounds are changed.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer =
                CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Any write error is traced and returned, and the buffer may then hold only part of
            // the value.
            ret = destBuf.writeInt32(iResult);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            return ret;
        }

        //从buffer中反序列化数据
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
                    )
        {

            // Rejects a null or empty array, or a size beyond its length, before any read, so
            // iResult keeps its old value.
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize comes from the read buffer even when the read failed.
            usedSize = srcBuf.getUsedSize();
                
            return ret;
        }


        //从流中中反序列化数据
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                    ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                        uint cutVer
                    )
        {
            // Reads the four-byte iResult in the same place pack wrote it, the only field, so
            // order cannot get out of step here.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* read "iResult" whose type is int32 from srcBuf */
            ret = srcBuf.readInt32(ref iResult);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }
            

            return ret;
        }

        //临时加的load接口
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
                    )
        {

            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        //临时加的load接口
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                        uint cutVer
                    )
        {
            // As with CSLoginAck, this four-byte field is where load and unpack may disagree on
            // the same bytes, because only load turns byte-order handling off, and it stays off on
            // the caller's srcBuf.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* read "iResult" whose type is int32 from srcBuf */
            ret = srcBuf.readInt32(ref iResult);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            return ret;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                            ref string buffer,
                            int indent,
                            char separator
                            )
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                                     ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
                                     int indent,
                                     char separator
                                     )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Printed in signed decimal, so an iResult of 404 shows as 404 and -1 as -1.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return ret;
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
                    byte[] buffer,
                    int size,
                    ref uint sizeInfo
                    )
        {
            // Besides the missing null test, this overload's only effect on success is passing the
            // wrapped buffer to the stream overload.
            if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
                    tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                    ref uint sizeInfo
                    )
        {
            // Unconditionally returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, the same as the other three
            // classes.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        public static int usereflection = 0;
    }

}
