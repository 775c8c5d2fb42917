/*
 * Serializes a frame record made of a frame number, an input count and up to 100 CSInput entries.
 * pack writes the count-limited form, unpack reads that form back, and load reads a fixed layout
 * of all 100 entries. Each byte-array overload checks the array and size, wraps them in a write or
 * read buffer, and hands off to the buffer overload. That overload settles cutVer, then handles
 * dwFrameNo, bInputCount and each entry in that order, delegating every entry to the CSInput
 * method of the same name. visualize renders the same fields as text, and every step returns its
 * error code as soon as it fails.
 */
using System.Runtime.InteropServices;

namespace cs_relay
{
	public class CSFrame: tsf4g_tdr_csharp.IPackable, tsf4g_tdr_csharp.IUnpackable, tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
			public uint dwFrameNo ;
		/// <summary>
		/// Gives how many leading astInput entries pack, unpack and visualize process. It must not
		/// exceed 100, and for pack it must not exceed astInput.Length.
		/// </summary>
		public byte bInputCount ;
		/// <summary>
		/// The marshalled size of 100 matches the cap that pack, unpack and visualize enforce on
		/// bInputCount and the fixed entry count that load reads.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 100 )]
		public CSInput[] astInput ;
	 
		public static readonly int CLASS_ID = 20;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;



        public static int usereflection = 0;
        /// <summary>
        /// Starts with a single entry. To pack a count above 1, the caller must assign a longer
        /// astInput first, or pack returns TDR_ERR_VAR_ARRAY_CONFLICT. unpack and load enlarge the
        /// array themselves.
        /// </summary>
        public CSFrame()
        {
            
            this.astInput = new CSInput[1];
            for (int i = 0; i < 1; ++i)
            {
                this.astInput[i] = new CSInput();
            }
        }

        /// <summary>
        /// Leaves every field as it is and reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// size must not exceed the array length. buffer and usedSize are written back only when
        /// packing succeeds, so after a failure usedSize keeps the caller's value.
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


            // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. For example, 0
            // becomes 1 and 5 becomes 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // Because BASEVERSION and CURRVERSION are both 1, cutVer is always 1 at this point.
            // This check can only fire if BASEVERSION is raised.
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

            // The count is written before it is range-checked. When either check below fails, the
            // buffer already holds the 4-byte frame number and the 1-byte count.
            iRet = destBuf.writeUInt8((byte)(this.bInputCount));

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }
            if ( 100 < this.bInputCount )
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Example: bInputCount 3 with the constructor's one-entry array fails here.
            if ( this.astInput.Length < this.bInputCount )
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first bInputCount entries are written. A count of 0 produces just the 5
            // header bytes.
            for( int counter = 0; counter < this.bInputCount; counter++ )
            {
                iRet = this.astInput[counter].pack(ref destBuf, cutVer);
   
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }
	
            return iRet;
        }

        /// <summary>
        /// usedSize is set even when unpacking fails, so the caller can see how far reading got.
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

            iRet = srcBuf.readUInt32(ref this.dwFrameNo);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bInputCount);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }
            // A count above 100 is rejected before any array is allocated.
            if ( 100 < this.bInputCount )
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // A shorter array is replaced by one of exactly bInputCount fresh entries. A longer
            // array is reused as it is. For example, a count of 2 read over a five-entry array
            // overwrites entries 0 and 1 only, and Length stays 5.
            if( this.astInput.Length < this.bInputCount ) 
            {
                this.astInput = new CSInput[(this.bInputCount)];
                for( int i = 0; i < this.bInputCount; ++i)
                { 
                    this.astInput[i] = new CSInput();
                }
            }
            for( int counter = 0; counter < this.bInputCount; counter++ )
            {
                iRet = this.astInput[counter].unpack(ref srcBuf, cutVer);
   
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
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
              // Endian handling on srcBuf is turned off before any field is read. The same buffer
              // is then passed to each entry's load.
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

            iRet = srcBuf.readUInt8(ref this.bInputCount);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }
            // load ignores bInputCount when laying out entries and always reads 100 of them. It
            // does no range check, so any count from 0 to 255 is kept as read.
            if( this.astInput.Length < 100 ) 
            {
                this.astInput = new CSInput[100];
                for( int i = 0; i < 100; ++i)
                { 
                    this.astInput[i] = new CSInput();
                }
            }
            for( int counter = 0; counter < 100; counter++ )
            {
                iRet = this.astInput[counter].load(ref srcBuf, cutVer);
   
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }
	
            return iRet;
        }

        /// <summary>
        /// The text is assigned to buffer even on failure, holding whatever was produced before the
        /// failing step.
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

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFrameNo]", "{0:d}", this.dwFrameNo);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }	
	        // The count prints as two hex digits, so 5 appears as 0x05.
	        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bInputCount]", "0x{0:x2}", this.bInputCount);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return iRet;
            }	
	        // This check runs after the count has been printed, so a count above 100 leaves that
	        // line in the output.
	        if (100 < this.bInputCount)
            {
                tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for( int counter = 0; counter < this.bInputCount; counter++ )
            {
                // Null entries produce no output, but counter still advances, so printed indexes
                // keep their array positions.
                if (null == this.astInput[counter]) 
                {
                    continue ;
                }
	            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent , separator, "[astInput]", counter, true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }	
                // A negative indent is passed through unchanged. Otherwise entries are nested one
                // level deeper, so an indent of 2 renders them at 3.
                if(0 > indent)
                {
                    iRet = this.astInput[counter].visualize(ref destBuf, indent, separator);
                }
                else
                {
                  iRet = this.astInput[counter].visualize(ref destBuf, indent + 1, separator);
                }
   
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    tsf4g_tdr_csharp.TdrDebug.tdrTrace();
                    return iRet;
                }
            }
	
            return iRet;
        }

        /// <summary>
        /// Builds a read buffer and delegates to the overload below, whose result is returned as it
        /// is.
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	}

}
