/*
 * Carries a relay reply made of a 32-bit result followed by a RelayAddr. pack, unpack and load all
 * handle these two fields in that order. Each byte-array overload checks the buffer, wraps it in a
 * TDR read or write buffer and calls the buffer overload. That overload clamps the version, then
 * handles the two fields in turn and stops at the first error. load differs from unpack by turning
 * off the read buffer's endian adjustment first. visualize writes a text dump of both fields, with
 * the address one indent level deeper.
 */
using System;
using tsf4g_tdr_csharp;

namespace cs_relay
{
	//================================================
	// 
	//	tdr meta : CSGetRelayAck
	//
	//================================================
	public class CSGetRelayAck : IPackable, IUnpackable, tsf4g_csharp_interface
	{		
		public int	iResult;
		public RelayAddr	stRelayAddr;
		
		// default constructor
		public CSGetRelayAck()
		{
			// Made here because pack, unpack, load and visualize all call into the nested address.
			stRelayAddr = new RelayAddr();
		}
		
		
		// build with version
		public static readonly int CLASS_ID = 10;
		/// <summary>
		/// Both versions are 1, so after clamping every cutVer ends as 1 and the too-small check
		/// never fires.
		/// </summary>
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public static int usereflection;
		
		// construct
		public TdrError.ErrorType construct() 
		{
			// There is nothing to set up, so this always reports no error.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}


		// interface IPackable
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// A null or empty array, or a size larger than the array, is rejected before anything
			// is written.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// buffer and usedSize change only on success, so a failed pack leaves the caller's
			// values as they were.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}


		// interface IPackable
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION means the current version; for example, 0 or 5
			// both become 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// pack, unpack and load must keep this same field order: the result first, then the
			// address.
			iRet = destBuf.writeInt32(iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			iRet = stRelayAddr.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			return iRet;
		}

		// interface IUnpackable
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when the read fails, reporting how far it got.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		// interface IUnpackable
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			iRet = stRelayAddr.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			return iRet;
		}

	
		// load
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		// load
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// disable endian adjust
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			// The nested address is read with load as well, matching the endian setting made
			// above.
			iRet = stRelayAddr.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			return iRet;
		}		
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}

		// visualize
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRelayAddr]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			// A negative indent is passed to the address unchanged instead of being deepened.
			if (0 > indent)
			{
				iRet = stRelayAddr.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stRelayAddr.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// This type defines no size field, so any call that passes the buffer check ends with
			// this error.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
