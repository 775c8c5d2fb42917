/*
 * Defines three relay messages: a ready request carrying one mode byte, a ready acknowledgement
 * carrying a 32-bit result, and an input event carrying a count byte plus up to 16 operation
 * bytes. All three classes have the same set of members. For every class, the byte-array overloads
 * of pack, unpack, load and getSizeInfo check the array and size, wrap the array in a TdrWriteBuf
 * or TdrReadBuf, and pass it to the buffer overload, which does the field work. Each buffer
 * overload first adjusts the requested cut version, then handles fields in declaration order and
 * returns the first error after a trace call. load differs from unpack by calling disableEndian on
 * the read buffer, and for the input event it reads a fixed 16-byte array instead of only
 * bByteCount bytes.
 */
using tsf4g_tdr_csharp;

namespace cs_relay {
//package cs_relay

/**
* @brief 本局已准备就绪请求
*
*/
public class CSReadyReq : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Mode bit mask, packed and unpacked through writeUInt8/readUInt8 as the message's only field.
	/// </summary>
	public byte	bMode;	/** bit mask */ 
	public static readonly int CLASS_ID = 15;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public static int usereflection = 0;
	/// <summary>
	/// There is nothing to initialise, so this reports success without touching bMode.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		return TdrError.ErrorType.TDR_NO_ERROR;
	}

	
	/// <summary>
	/// Byte-array entry point. size is the limit within buffer and must not exceed the array
	/// length, and a null or empty array is rejected before any write. buffer and usedSize are only
	/// updated when the buffer overload succeeds, so on failure usedSize keeps the caller's value.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer,
		int size,
		ref int usedSize,
		uint cutVer)
	{
		if (buffer == null || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// Reassigns buffer from destBuf and reports how many bytes were written.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}
	

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
		                     uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Adjusts the cut version: 0 means current, and anything above CURRVERSION is lowered to
		// it. With both version constants at 1, the inputs 0, 1 and 7 all end as cutVer 1, so the
		// BASEVERSION test that follows passes.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// This is the only field; a write failure is traced and returned unchanged.
		iRet = destBuf.writeUInt8(bMode);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			TdrDebug.tdrTrace();
			return iRet;
		}

		return iRet;
	}


		
	/// <summary>
	/// Same checks as pack, but usedSize is set whether or not decoding succeeds, so after an error
	/// it still reports what the read buffer counted as used.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer,
		int size,
		ref int usedSize,
		uint cutVer)
	{
		if (buffer == null || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
		                       uint cutVer)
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

		// Fills bMode from the next byte of srcBuf.
		iRet = srcBuf.readUInt8(ref bMode);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			TdrDebug.tdrTrace();
			return iRet;
		}

		return iRet;
	}

	

	public TdrError.ErrorType load(ref byte[] buffer,
		 int size,
		ref int usedSize,
		uint cutVer)
	{
		if (buffer == null || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
		                     uint cutVer)
	{
		// This is the only step that sets load apart from unpack; field order and version handling
		// are otherwise the same.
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

		iRet = srcBuf.readUInt8(ref bMode);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			TdrDebug.tdrTrace();
			return iRet;
		}

		return iRet;
	}

	

	/// <summary>
	/// Renders into a fresh TdrVisualBuf and copies its text into buffer. The text is assigned even
	/// when formatting returns an error, so it may be partial.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer,
		                                      int indent,
		                                      char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return iRet;
		
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
		                                       int indent,
		                                       char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints bMode as two-digit hex under the label [bMode]; for example, 5 becomes 0x05.
		iRet = TdrBufUtil.printVariable(ref destBuf,
			indent, separator, "[bMode]", "0x{0:x2}",
			bMode);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			TdrDebug.tdrTrace();
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Checks the array and size, then always ends in the buffer overload below, which returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo); 

		return iRet;
	}

	
	/// <summary>
	/// Ignores srcBuf and always returns the same code; sizeInfo is never written.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
/**
* @brief 本局已准备就绪通知
*
*/
public class CSReadyAck : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Result code, 0 for success, carried as a signed 32-bit integer through writeInt32/readInt32.
	/// </summary>
	public int	iResult;	/** 0表示成功 */ 
	public static readonly int CLASS_ID = 16;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public static int usereflection = 0;
	public TdrError.ErrorType construct()
	{
		return TdrError.ErrorType.TDR_NO_ERROR;
	}

	
	/// <summary>
	/// Same wrapper contract as CSReadyReq.pack: success updates buffer and usedSize, and failure
	/// leaves usedSize untouched.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer,
		int size,
		ref int usedSize,
		uint cutVer)
	{
		if (buffer == null || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}
	

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
		                     uint cutVer)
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

		// iResult is the sole field; any write error is traced and returned.
		iRet = destBuf.writeInt32(iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			TdrDebug.tdrTrace();
			return iRet;
		}

		return iRet;
	}


		
	public TdrError.ErrorType unpack(ref byte[] buffer,
		int size,
		ref int usedSize,
		uint cutVer)
	{
		if (buffer == null || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
		                       uint cutVer)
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

		// Fills iResult from srcBuf using readInt32.
		iRet = srcBuf.readInt32(ref iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			TdrDebug.tdrTrace();
			return iRet;
		}

		return iRet;
	}

	

	public TdrError.ErrorType load(ref byte[] buffer,
		 int size,
		ref int usedSize,
		uint cutVer)
	{
		if (buffer == null || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
		                     uint cutVer)
	{
		// load differs from unpack only by calling disableEndian on srcBuf before reading iResult.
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

	

	public TdrError.ErrorType visualize(ref string buffer,
		                                      int indent,
		                                      char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return iRet;
		
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
		                                       int indent,
		                                       char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints iResult in decimal under [iResult]; for example, -1 prints as -1, not as hex like
		// the byte fields.
		iRet = TdrBufUtil.printVariable(ref destBuf,
			indent, separator, "[iResult]", "{0:d}",
			iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			TdrDebug.tdrTrace();
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo); 

		return iRet;
	}

	
	/// <summary>
	/// Like CSReadyReq, this has no size information to report, so it returns the fixed error code.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
/**
* @brief 本手牌输入操作信息
*
*/
public class CSInputEvent : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Number of meaningful bytes in szByte. pack, unpack and visualize reject any count above 16.
	/// </summary>
	public byte	bByteCount;	/** 操作总字节数 */ 
	/// <summary>
	/// Operation bytes. The array may be longer than bByteCount, and only the first bByteCount
	/// entries are packed or printed.
	/// </summary>
	public byte[]	szByte;	/** 操作字节流 */

	/// <summary>
	/// Starts with a one-byte array, so packing a bByteCount above 1 fails until a longer array is
	/// assigned. unpack grows the array when needed.
	/// </summary>
	public CSInputEvent()
	{
		szByte = new byte[1];

	}

	public static readonly int CLASS_ID = 17;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public static int usereflection = 0;
	public TdrError.ErrorType construct()
	{
		return TdrError.ErrorType.TDR_NO_ERROR;
	}

	
	public TdrError.ErrorType pack(ref byte[] buffer,
		int size,
		ref int usedSize,
		uint cutVer)
	{
		if (buffer == null || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}
	

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
		                     uint cutVer)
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

		// The count byte is written before it is checked, so when either check below fails,
		// destBuf already holds this byte.
		iRet = destBuf.writeUInt8(bByteCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			TdrDebug.tdrTrace();
			return iRet;
		}

		// Upper bound on the count: 17 or more returns TDR_ERR_REFER_SURPASS_COUNT.
		if (16 < bByteCount)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The array must hold at least bByteCount entries. For example, with the default one-byte
		// array and bByteCount 3, this returns TDR_ERR_VAR_ARRAY_CONFLICT.
		if ((szByte.Length) < bByteCount)
		{ 
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT; 
		}
		// A count of zero writes nothing more, giving a one-byte encoding. Otherwise bByteCount
		// bytes follow; for example, count 4 packs 1 + 4 = 5 bytes.
		if (0 < bByteCount)
		{
			int szByteCount = (int)bByteCount * 1; 
			iRet = destBuf.writeBytes(ref szByte, szByteCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
		}

		return iRet;
	}


		
	public TdrError.ErrorType unpack(ref byte[] buffer,
		int size,
		ref int usedSize,
		uint cutVer)
	{
		if (buffer == null || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
		                       uint cutVer)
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

		// A count read from the input above 16 is rejected before any allocation, so the array
		// allocated below is never larger than 16 bytes.
		if (16 < bByteCount)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// szByte only grows and never shrinks. A longer array is reused, so entries past
		// bByteCount keep whatever they held before.
		if ((szByte.Length) < bByteCount)
		{ 
			szByte = new byte[bByteCount];
		}
		// Exactly bByteCount bytes are read after the count, which matches the layout pack writes.
		if (0 < bByteCount)
		{
			int szByteCount = (int)bByteCount * 1; 
			iRet = srcBuf.readBytes(ref szByte, szByteCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
		}

		return iRet;
	}

	

	public TdrError.ErrorType load(ref byte[] buffer,
		 int size,
		ref int usedSize,
		uint cutVer)
	{
		if (buffer == null || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
		                     uint cutVer)
	{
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

		// Unlike unpack, this count is not checked against 16 and does not decide how many bytes
		// follow.
		iRet = srcBuf.readUInt8(ref bByteCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			TdrDebug.tdrTrace();
			return iRet;
		}

		// load uses a fixed layout. The array is grown to at least 16 entries, and 16 bytes are
		// always read one at a time. A record is therefore 17 bytes whatever bByteCount says; for
		// example, count 3 still consumes 1 + 16 = 17 bytes.
		if ((szByte.Length) < 16)
		{ 
			szByte = new byte[16];
		}
		for (int i = 0, szByteCount = 16;  i < szByteCount ; i ++)
		{
			iRet = srcBuf.readUInt8(ref szByte[i]);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				TdrDebug.tdrTrace();
				return iRet;
			}
		}

		return iRet;
	}

	

	public TdrError.ErrorType visualize(ref string buffer,
		                                      int indent,
		                                      char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return iRet;
		
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
		                                       int indent,
		                                       char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints the count in hex first. If the count is above 16, output stops after the count
		// with TDR_ERR_REFER_SURPASS_COUNT.
		iRet = TdrBufUtil.printVariable(ref destBuf,
			indent, separator, "[bByteCount]", "0x{0:x2}",
			bByteCount);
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

		// Writes the [szByte] header for bByteCount elements, then each of the first bByteCount
		// bytes as two-digit hex, then the separator that closes the entry.
		iRet = TdrBufUtil.printArray(ref destBuf,
			indent, separator, "[szByte]", (int)bByteCount);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			TdrDebug.tdrTrace();
			return iRet;
		}

		for (int i = 0, szByteCount = bByteCount;  i < szByteCount ; i ++)
		{
			iRet = destBuf.sprintf("0x{0:x2}",
			szByte[i]);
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

		return iRet;
	}

	/// <summary>
	/// Same checks as the other messages' getSizeInfo, and the same fixed result from the overload
	/// below.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo); 

		return iRet;
	}

	
	/// <summary>
	/// No size field is defined for this message either, so sizeInfo is left unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

}
