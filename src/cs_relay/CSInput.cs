/*
 * Serializes one seat's input: a count byte and up to 16 raw input bytes, then a count byte and up
 * to 4 CSInputEvent records. pack writes that variable layout and unpack reads it back, each
 * checking both counts against their limits, while load reads a fixed layout of 16 bytes and 4
 * events whatever the counts hold. The byte-array overloads validate the buffer, wrap it and call
 * the buffer overloads. LockstepSDK.SendInput fills bByteCount and szByte from the caller's bytes
 * and leaves bEventCount at 0.
 */
using System;
using tsf4g_tdr_csharp;

namespace cs_relay
{
	//================================================
	// 
	//	tdr meta : CSInput
	//
	//================================================
	public class CSInput : IPackable, IUnpackable, tsf4g_csharp_interface
	{		
		public byte	bByteCount;	/** 状态输入字节数 */
		/// <summary>
		/// Its length may exceed bByteCount; only the first bByteCount bytes are packed or printed.
		/// </summary>
		public byte[]	szByte;	/** 状态输入字节流 */
		public byte	bEventCount;	/** 事件数 */
		public CSInputEvent[]	astEvent;	/** 事件 */
		
		// default constructor
		public CSInput()
		{
			// Both arrays start with one element; unpack and load grow them when a count needs
			// more, while pack needs the caller to have sized them already.
			szByte = new byte[1];
			astEvent = new CSInputEvent[1];
			astEvent[0] = new CSInputEvent();
		}
		
		
		// build with version
		public static readonly int CLASS_ID = 18;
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

			// Example: a 3-byte input with no events packs as 5 bytes: the count 3, the three
			// input bytes, then the event count 0.
			iRet = destBuf.writeUInt8(bByteCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			// The count byte is already written when this limit of 16 is checked, so a count over
			// 16 leaves destBuf one byte further on when the error returns.
			if (16 < bByteCount)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// An array shorter than its count is an error rather than padded; a longer array is
			// accepted and its tail ignored.
			if (szByte.Length < bByteCount)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			if (0 < bByteCount)
			{
				iRet = destBuf.writeBytes(ref szByte, bByteCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					TdrDebug.tdrTrace();
					return iRet;
				}
			}

			iRet = destBuf.writeUInt8(bEventCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			// The same two checks for events: at most 4, and astEvent must hold at least
			// bEventCount objects.
			if (4 < bEventCount)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (astEvent.Length < bEventCount)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Events go out back to back, each packed by its own pack with the same cutVer.
			for (int i = 0; i < bEventCount; i++)
			{
				iRet = astEvent[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					TdrDebug.tdrTrace();
					return iRet;
				}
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

			iRet = srcBuf.readUInt8(ref bByteCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			// A count over 16 stops unpacking before any input byte is read, with bByteCount
			// already holding the rejected value.
			if (16 < bByteCount)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is replaced only when too short, so a longer array from an earlier unpack
			// keeps its old bytes past bByteCount; after 8 bytes and then 3, indices 3 to 7 still
			// hold the first input's values.
			if (szByte.Length < bByteCount)
			{
				szByte = new byte[bByteCount];
			}
			if (0 < bByteCount)
			{
				iRet = srcBuf.readBytes(ref szByte, bByteCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					TdrDebug.tdrTrace();
					return iRet;
				}
			}

			iRet = srcBuf.readUInt8(ref bEventCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			if (4 < bEventCount)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Growing replaces every event object with a new one; otherwise the existing objects
			// are reused and overwritten in place.
			if (astEvent.Length < bEventCount)
			{
				astEvent = new CSInputEvent[bEventCount];
				for (int i = 0; i < bEventCount; i++)
				{
					astEvent[i] = new CSInputEvent();
				}
			}
			// Only bEventCount events are read, so any slots beyond it keep their earlier
			// contents.
			for (int i = 0; i < bEventCount; i++)
			{
				iRet = astEvent[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					TdrDebug.tdrTrace();
					return iRet;
				}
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

			// load does no limit checks: both counts are stored as read, and the layout that
			// follows is fixed.
			iRet = srcBuf.readUInt8(ref bByteCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			// All 16 input bytes are read whatever bByteCount holds, so szByte is first grown to
			// at least 16.
			if (szByte.Length < 16)
			{
				szByte = new byte[16];
			}
			if (0 < 16)
			{
				iRet = srcBuf.readBytes(ref szByte, 16);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					TdrDebug.tdrTrace();
					return iRet;
				}
			}

			iRet = srcBuf.readUInt8(ref bEventCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			// Likewise all 4 event slots are loaded, so the loaded record is 1 + 16 + 1 bytes
			// followed by four events.
			if (astEvent.Length < 4)
			{
				astEvent = new CSInputEvent[4];
				for (int i = 0; i < 4; i++)
				{
					astEvent[i] = new CSInputEvent();
				}
			}
			for (int i = 0; i < 4; i++)
			{
				iRet = astEvent[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					TdrDebug.tdrTrace();
					return iRet;
				}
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

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bByteCount]", "0x{0:x2}", bByteCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			if (16 < bByteCount)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// printArray gets only the count; the loop below then writes each byte as two-digit
			// hex plus a space, so bytes 10 and 255 print as 0x0a 0xff, and the separator closes
			// the line.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szByte]", (int)bByteCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			for (int i = 0; i < bByteCount; i++)
			{
				iRet = destBuf.sprintf("0x{0:x2} ", szByte[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					TdrDebug.tdrTrace();
					return iRet;
				}
			}

			iRet = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEventCount]", "0x{0:x2}", bEventCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}

			if (4 < bEventCount)
			{
				TdrDebug.tdrTrace();
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < bEventCount; i++)
			{
				// Each event is labelled with its index, then visualized one indent level deeper
				// unless indent is negative, which passes through unchanged; indent 2 gives the
				// events indent 3.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astEvent]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					TdrDebug.tdrTrace();
					return iRet;
				}
				iRet = astEvent[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					TdrDebug.tdrTrace();
					return iRet;
				}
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
			// Always this error, so the byte-array overload above never sets sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
