/*
 * Defines four message types that turn their public fields into bytes and back through the TDR
 * buffer classes, and that can also print those fields as text. Every type follows the same path.
 * A byte-array wrapper checks the array and size, wraps them in a TdrWriteBuf or TdrReadBuf, and
 * calls an overload. That overload normalizes cutVer, then writes or reads the fields in
 * declaration order and stops at the first error. CSReportLagNtf and CSHead each hand one nested
 * struct to that struct's own pack, unpack, load and visualize. CSPkg places a CSHead before a
 * CSBody whose layout is chosen by the head's bCmd. After packing, CSPkg rewrites the head's
 * leading wLength with the package's total byte count, which getSizeInfo reads back from the first
 * two bytes.
 */
using System;
using tsf4g_tdr_csharp;

namespace cs_relay
{
	//================================================
	// 
	//	tdr meta : CSKickoutNtf
	//
	//================================================
	public class CSKickoutNtf : IPackable, IUnpackable, tsf4g_csharp_interface
	{		
		/// <summary>
		/// The only field, so the packed form is exactly one signed 32-bit integer, written by
		/// writeInt32 and read back by readInt32; pack, unpack and load must all use the same width
		/// for it.
		/// </summary>
		public int	iResult;
		
		// default constructor
		public CSKickoutNtf()
		{
				
		}
		
		
		// build with version
		public static readonly int CLASS_ID = 26;
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so the cutVer rules below turn every request
		/// into version 1: 0 becomes 1, 5 becomes 1 and 1 stays 1. The too-small branch therefore
		/// cannot be reached while both constants are 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public static int usereflection;
		
		// construct
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}


		// interface IPackable
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// Rejects a null or empty array and a size larger than the array; a size smaller than
			// the array passes and is handed to TdrWriteBuf together with the array.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are overwritten only on success, with the write buffer's
				// array and its byte count; on any error the caller's array reference and usedSize
				// keep their old values.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}


		// interface IPackable
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 is treated as CURRVERSION, and any value above CURRVERSION is clamped
			// down to it, so a caller cannot request a layout newer than this class handles.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			// Fields are written in a fixed order that unpack and load mirror; adding or
			// reordering a write here without the same change there shifts every later field.
			iRet = destBuf.writeInt32(iResult);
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
			// usedSize is set even when unpack fails, so on error it reports how many bytes the
			// reader had consumed before the failing read.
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


			// Reading continues from srcBuf's current position rather than offset zero, which is
			// what lets an enclosing type read this struct from the middle of a larger buffer.
			iRet = srcBuf.readInt32(ref iResult);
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

		/// <summary>
		/// Reads the same fields in the same order as unpack. The only difference is the
		/// disableEndian call, and because srcBuf is passed by ref and never reset here, that
		/// setting stays on the caller's buffer after return.
		/// </summary>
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
	
			
			return iRet;
		}		
		
		/// <summary>
		/// The text is collected in a fresh TdrVisualBuf and copied into buffer even when visualize
		/// fails, so on error buffer can hold a partial dump.
		/// </summary>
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
			

			// Each line carries the field name in brackets and a format string; indent and
			// separator pass through unchanged because this type has no nested members.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
			

			return iRet;
		}

		/// <summary>
		/// Builds a reader over the array only to call the struct overload, which for this type
		/// always reports that no size field is set, so sizeInfo is never written.
		/// </summary>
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
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}


	//================================================
	// 
	//	tdr meta : CSReportLagNtf
	//
	//================================================
	public class CSReportLagNtf : IPackable, IUnpackable, tsf4g_csharp_interface
	{		
		/// <summary>
		/// Packed first, before the four UInt32 values; its byte length comes from RelayAddr's own
		/// pack, so the offsets of the later fields depend on it.
		/// </summary>
		public RelayAddr	stRelayAddr;
		/// <summary>
		/// The four UInt32 fields follow in this order and take 16 bytes after the relay address;
		/// visualize prints each in decimal.
		/// </summary>
		public UInt32	dwGameTime;
		public UInt32	dwLagTime;
		public UInt32	dwAvgPing;
		public UInt32	dwMaxPing;
		
		// default constructor
		public CSReportLagNtf()
		{
			
			// Allocating the nested struct here lets pack, unpack, load and visualize call into
			// stRelayAddr without a null check; setting it to null later would break all four.
			stRelayAddr = new RelayAddr();		
		}
		
		
		// build with version
		public static readonly int CLASS_ID = 27;
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public static int usereflection;
		
		// construct
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}


		// interface IPackable
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// The same checks as the other wrappers. A size of 0 or less passes as long as the
			// array is non-empty, and TdrWriteBuf receives it as given.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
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

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			// The nested struct receives the already normalized cutVer, so it packs at the version
			// settled above rather than at the caller's raw value.
			iRet = stRelayAddr.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			
			// dwGameTime through dwMaxPing are written as unsigned 32-bit values; any change of
			// width here must be matched by the readUInt32 calls in unpack and load.
			iRet = destBuf.writeUInt32(dwGameTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			
			iRet = destBuf.writeUInt32(dwLagTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			
			iRet = destBuf.writeUInt32(dwAvgPing);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			
			iRet = destBuf.writeUInt32(dwMaxPing);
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


			// Unpacking the relay address first advances srcBuf past it, so the readUInt32 calls
			// that follow land on dwGameTime and the fields after it.
			iRet = stRelayAddr.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
	
	
			iRet = srcBuf.readUInt32(ref dwGameTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwLagTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwAvgPing);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwMaxPing);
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


			// The nested struct goes through its own load, so the load path reaches RelayAddr as
			// well instead of switching to unpack partway down.
			iRet = stRelayAddr.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
			

			iRet = srcBuf.readUInt32(ref dwGameTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwLagTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwAvgPing);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}			
	

			iRet = srcBuf.readUInt32(ref dwMaxPing);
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
			
			
			// Prints the name line for the nested struct; its members are then printed by the
			// struct itself.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRelayAddr]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			// A negative indent passes through unchanged, while 0 or more gains one level for the
			// nested members. For example, indent 2 prints the relay address members at 3, and
			// indent -1 keeps them at -1.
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


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGameTime]", "{0:d}", dwGameTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLagTime]", "{0:d}", dwLagTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAvgPing]", "{0:d}", dwAvgPing);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxPing]", "{0:d}", dwMaxPing);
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
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}


	//================================================
	// 
	//	tdr meta : CSHead
	//
	//================================================
	public class CSHead : IPackable, IUnpackable, tsf4g_csharp_interface
	{		
		/// <summary>
		/// Written first, so its two bytes sit at the very start of the packed head. CSPkg.pack
		/// depends on this when it overwrites the value at the head's start offset, and
		/// CSPkg.getSizeInfo reads it from the first two bytes.
		/// </summary>
		public UInt16	wLength;
		/// <summary>
		/// After wLength come the room id, then bSeatIdx, bCheckCode, dwSeqNo and bCmd. The head
		/// therefore takes 2 + 1 + 1 + 4 + 1 = 9 bytes plus whatever RoomID packs to.
		/// </summary>
		public RoomID	stRoomID;
		public byte	bSeatIdx;
		public byte	bCheckCode;
		public UInt32	dwSeqNo;
		/// <summary>
		/// Last field of the head. CSPkg reads it to choose which body member to pack, unpack, load
		/// or print, so the whole head must be read before the body.
		/// </summary>
		public byte	bCmd;
		
		// default constructor
		public CSHead()
		{
			
			// Only stRoomID needs allocation; the value-type fields start at 0, so a new CSHead
			// has bCmd 0 and wLength 0.
			stRoomID = new RoomID();
		}
		
		
		// build with version
		public static readonly int CLASS_ID = 28;
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public static int usereflection;
		
		// construct
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}


		// interface IPackable
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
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

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			
			// Writes whatever wLength holds at pack time. When packed through CSPkg it is later
			// overwritten in place, but a CSHead packed on its own keeps the caller's value.
			iRet = destBuf.writeUInt16(wLength);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			
			iRet = stRoomID.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			
			// The one-byte fields use writeUInt8, so bSeatIdx, bCheckCode and bCmd each take
			// exactly one byte and have no byte order to handle.
			iRet = destBuf.writeUInt8(bSeatIdx);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			
			iRet = destBuf.writeUInt8(bCheckCode);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			
			iRet = destBuf.writeUInt32(dwSeqNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			
			iRet = destBuf.writeUInt8(bCmd);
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


			// wLength is stored as read, and unpack goes on field by field whatever its value.
			iRet = srcBuf.readUInt16(ref wLength);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
	
	
			iRet = stRoomID.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
	
	
			iRet = srcBuf.readUInt8(ref bSeatIdx);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			iRet = srcBuf.readUInt8(ref bCheckCode);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			iRet = srcBuf.readUInt32(ref dwSeqNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			iRet = srcBuf.readUInt8(ref bCmd);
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


			iRet = srcBuf.readUInt16(ref wLength);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}			
	

			iRet = stRoomID.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
			

			iRet = srcBuf.readUInt8(ref bSeatIdx);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}			
	
			
			iRet = srcBuf.readUInt8(ref bCheckCode);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}			
	
			
			iRet = srcBuf.readUInt32(ref dwSeqNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}			
	
			
			iRet = srcBuf.readUInt8(ref bCmd);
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
			

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLength]", "{0:d}", wLength);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRoomID]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			if (0 > indent)
			{
				iRet = stRoomID.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stRoomID.visualize(ref destBuf, indent + 1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}


			// The format "0x{0:x2}" prints one-byte fields as two lowercase hex digits, so
			// bSeatIdx 10 prints as 0x0a and 255 as 0xff; the wider fields use decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSeatIdx]", "0x{0:x2}", bSeatIdx);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCheckCode]", "0x{0:x2}", bCheckCode);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeqNo]", "{0:d}", dwSeqNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCmd]", "0x{0:x2}", bCmd);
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
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

	//================================================
	// 
	//	tdr meta : CSPkg
	//
	//================================================
	public class CSPkg : IPackable, IUnpackable, tsf4g_csharp_interface
	{		
		/// <summary>
		/// Packed first; its bCmd selects the body layout, and its wLength ends up holding the
		/// whole package's byte count.
		/// </summary>
		public CSHead	stHead;
		/// <summary>
		/// Every body call passes stHead.bCmd widened to long as the selector, so changing bCmd
		/// between unpack and pack changes which member is written.
		/// </summary>
		public CSBody	stBody;	/** select by stHead.bCmd */
		
		// default constructor
		public CSPkg()
		{
			// Both parts are allocated here so that construct, pack and the other methods can call
			// into them straight away.
			stHead = new CSHead();
			stBody = new CSBody();
		}
		
		
		// build with version
		public static readonly int CLASS_ID = 30;
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public static int usereflection;
		
		// construct
		public TdrError.ErrorType construct() 
		{
			// CSHead.construct always returns no error, so the result here rests on
			// stBody.construct. With a fresh CSHead, bCmd is 0 and the body is constructed for
			// selector 0 unless bCmd was set first.
			TdrError.ErrorType iRet = stHead.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			return stBody.construct(stHead.bCmd);
		}


		// interface IPackable
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}


		// interface IPackable: head, then the body member chosen by bCmd; wLength is the packed size
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer )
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

			// iStart records where this package begins in destBuf, which is not offset 0 if the
			// buffer already holds data; the length is later written back at this offset.
			int iStart = destBuf.getUsedSize();
			// The head is packed with its current wLength as a placeholder, because the real
			// length is unknown until the body has been written.
			iRet = stHead.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			iRet = stBody.pack((long)stHead.bCmd, ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			// size info
			stHead.wLength = (UInt16)(destBuf.getUsedSize() - iStart);
			// The length covers head and body together. If they advance the used size from 0 to
			// 40, then 40 is written at offset 0; starting from 10, the same package ends at 50
			// and 40 goes at offset 10. In an unchecked context the cast keeps only the low 16
			// bits, so 70000 would store 4464. stHead.wLength also keeps the value after pack
			// returns.
			iRet = destBuf.writeUInt16(stHead.wLength, iStart);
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

			// The head must be read first because the body layout depends on bCmd, the head's last
			// field.
			iRet = stHead.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			// stHead.wLength does not bound the body read; the body reads as many bytes as the
			// member chosen by bCmd needs.
			iRet = stBody.unpack((long)stHead.bCmd, ref srcBuf, cutVer);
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

			// Both halves use load. CSHead.load calls disableEndian on the same srcBuf, so the
			// body is also read with endian adjust disabled.
			iRet = stHead.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			iRet = stBody.load((long)stHead.bCmd, ref srcBuf, cutVer);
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

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHead]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
			// The conditional keeps a negative indent as it is and otherwise adds one level, the
			// same rule the other types write as an if/else.
			iRet = stHead.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBody]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
			// The body is printed for the member that bCmd currently selects, so the dump follows
			// the head's present bCmd value.
			iRet = stBody.visualize((long)stHead.bCmd, ref destBuf, 0 > indent ? indent : indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			// A fresh reader over the array starts at offset 0, so the size read comes from the
			// first two bytes of the array.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		// size info is stHead.wLength, the first field
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Reads two bytes at srcBuf's position as the total length that pack wrote there; for
			// example, a package packed to 40 bytes yields sizeInfo 40. If the read fails,
			// sizeInfo keeps its previous value.
			UInt16 wLength = 0;
			TdrError.ErrorType iRet = srcBuf.readUInt16(ref wLength);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				sizeInfo = wLength;
			}

			return iRet;
		}
	}
}
