/*
 * Serializes a fixed record of two 32-bit values, a starting frame number and a frame count. pack
 * writes them in that order, taking 8 bytes, and unpack and load read them back in the same order.
 * load differs by first turning off endian handling on the read buffer. The byte-array overloads
 * check the array and size, wrap them in a buffer and delegate. visualize prints both values in
 * decimal, and every step returns its error code as soon as it fails.
 */
namespace cs_relay
{
	public class CSResend: tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
			/// <summary>
			/// Read and written first, as 4 bytes.
			/// </summary>
			public uint dwFrameNo ;
		/// <summary>
		/// Read and written second, as 4 bytes. Nothing in this class range-checks it.
		/// </summary>
		public uint dwFrameCount ;
	 
		public static readonly int CLASS_ID = 22;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;



        public static int usereflection = 0;
        /// <summary>
        /// Both fields start at 0.
        /// </summary>
        public CSResend()
        {
            
        }

        /// <summary>
        /// Changes nothing and reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// size must not exceed the array length. buffer and usedSize are updated only when packing
        /// succeeds.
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


            // 0, or a value above CURRVERSION, becomes CURRVERSION. For example, 7 becomes 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // With both version constants at 1, cutVer is 1 here, so this branch only matters if
            // BASEVERSION changes.
            if (BASEVERSION > cutVer)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = destBuf.writeUInt32((uint)(this.dwFrameNo));

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            // If this write fails, dwFrameNo's 4 bytes have already been written to the buffer.
            iRet = destBuf.writeUInt32((uint)(this.dwFrameCount));

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }
	
            return iRet;
        }

        /// <summary>
        /// usedSize reports the bytes consumed even when unpacking fails. For example, it is 4 if
        /// only the first field could be read.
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

            // Fields must be read in the same order pack wrote them, or the two values would swap.
            iRet = srcBuf.readUInt32(ref this.dwFrameNo);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwFrameCount);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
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
        /// Reads the same two fields as unpack, but turns off endian handling on srcBuf first.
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

            iRet = srcBuf.readUInt32(ref this.dwFrameNo);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwFrameCount);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }
	
            return iRet;
        }

        /// <summary>
        /// Assigns the rendered text to buffer even when an error stopped rendering early.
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

            // Both fields are printed in decimal, one printVariable call each, using the given
            // indent and separator.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFrameNo]", "{0:d}", this.dwFrameNo);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }	
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFrameCount]", "{0:d}", this.dwFrameCount);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }	

            return iRet;
        }

        /// <summary>
        /// Validates the array and size, wraps them in a read buffer, and returns the result of the
        /// overload below.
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
