/*
 * Serializes a record holding a 16-bit byte count and a byte array of up to 540 entries. pack
 * writes the count followed by that many bytes, unpack reads the same form back, and load reads
 * the count and then always 540 bytes. Each byte-array overload checks the array and size, wraps
 * them in a write or read buffer, and hands off to the buffer overload, which settles cutVer
 * first. visualize prints the count and then each counted byte in hex, and every step returns its
 * error code as soon as it fails.
 */
using System;
using System.Runtime.InteropServices;

namespace cs_relay
{
	public class CSFrameBufNtf: tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
			/// <summary>
			/// Gives how many leading bytes of szCSFrameBuf are packed, unpacked and printed. It
			/// must not exceed 540, and for pack it must not exceed szCSFrameBuf.Length.
			/// </summary>
			public ushort wCSFrameBufCount ;
		/// <summary>
		/// The marshalled size of 540 matches the cap on wCSFrameBufCount and the fixed byte count
		/// that load reads.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 540)]
		public byte[] szCSFrameBuf ;
	 
		public static readonly int CLASS_ID = 21;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;



        public static int usereflection = 0;
        /// <summary>
        /// Starts with a one-byte array. Packing a count above 1 needs a longer szCSFrameBuf
        /// assigned first, or pack returns TDR_ERR_VAR_ARRAY_CONFLICT.
        /// </summary>
        public CSFrameBufNtf()
        {
            
            this.szCSFrameBuf = new byte[1];
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// buffer and usedSize are written back only when packing succeeds. On failure usedSize
        /// keeps the caller's value.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 ||
                    size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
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


            // cutVer 0, or any value above CURRVERSION, becomes CURRVERSION, so with the shown
            // constants it is always 1 afterwards.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // The count goes out before it is range-checked. If a check below fails, its 2 bytes
            // are already in the buffer. For example, 541 is written and then rejected.
            iRet = destBuf.writeUInt16((ushort)(this.wCSFrameBufCount));

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }
            if ( 540 < this.wCSFrameBufCount )
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if ( this.szCSFrameBuf.Length < this.wCSFrameBufCount )
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // A count of 0 writes no payload, so the record is just the 2 count bytes.
            if (wCSFrameBufCount > 0)
            {
                // Each element is one byte, so the byte length equals the count. For example, 300
                // elements take 300 bytes, making 302 bytes in total with the count.
                System.Int32 iTmpSize = (System.Int32)(this.wCSFrameBufCount*1);
                iRet = destBuf.writeBytes(ref this.szCSFrameBuf, iTmpSize);
             
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }
	
            return iRet;
        }

        /// <summary>
        /// usedSize is set whether or not unpacking succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet;
            iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt16(ref this.wCSFrameBufCount);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }
            if ( 540 < this.wCSFrameBufCount )
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // A shorter array is replaced by one of exactly wCSFrameBufCount bytes. A longer one
            // is reused, and its bytes past the count keep their earlier values.
            if (this.szCSFrameBuf.Length < this.wCSFrameBufCount)
            {
                this.szCSFrameBuf = new byte[(this.wCSFrameBufCount)];
            }
            if (wCSFrameBufCount > 0)
            {
                System.Int32 iTmpSize = (System.Int32)(this.wCSFrameBufCount*1);
                iRet = srcBuf.readBytes(ref this.szCSFrameBuf, iTmpSize);
             
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }
	
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet;
            iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// Reads the count and then a fixed block of 540 bytes, after turning off endian handling
        /// on srcBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
              srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt16(ref this.wCSFrameBufCount);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }
            // load does not range-check the count. It sizes the array to at least 540 and reads
            // all 540 bytes one at a time, whatever count was read.
            if (szCSFrameBuf.Length < 540 )
            {
                this.szCSFrameBuf = new byte[540];
            }
            for( int counter = 0; counter < 540; counter++ )
            {
                iRet = srcBuf.readUInt8(ref this.szCSFrameBuf[counter]);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }
	
            return iRet;
        }

        /// <summary>
        /// buffer receives the rendered text even if rendering stopped on an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCSFrameBufCount]", "{0:d}", this.wCSFrameBufCount);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }	
	        // This check runs after the count has been printed.
	        if (540 < this.wCSFrameBufCount)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
	
            // Writes the array's label and count before the bytes themselves.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szCSFrameBuf]", this.wCSFrameBufCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }	
        
            for (int arrayItemCount_0 = 0; arrayItemCount_0 < this.wCSFrameBufCount; arrayItemCount_0++)
            {
                
                // Each counted byte is formatted as 0x plus two hex digits, so 255 gives 0xff and
                // 1 gives 0x01.
                iRet = destBuf.sprintf("0x{0:x2}", this.szCSFrameBuf[arrayItemCount_0]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }
	
            // The separator is written once, after the last byte, and is written even when the
            // count is 0.
            iRet = destBuf.sprintf("{0}",separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }	
	        
            return iRet;
        }

        /// <summary>
        /// Builds a read buffer and returns the result of the overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	}

}
