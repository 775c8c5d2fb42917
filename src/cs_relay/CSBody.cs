/*
 * Holds one client/server message body whose concrete type is picked by a long selector matched
 * against PROTOCOL_ID values, and routes construct, pack, unpack, load and visualize to the member
 * object for that selector. Every message field sits at offset zero, so they all share one
 * reference slot and only the most recently assigned message is really held. select is the common
 * lookup: it checks that the shared slot holds the right type and replaces it with a fresh
 * instance otherwise. construct, load and visualize go through select; pack and unpack keep their
 * own switch, and pack fails instead of allocating. A caller must use the same selector for
 * filling, packing and unpacking, because the body does not record which message it holds.
 */
using System.Runtime.InteropServices;
using System;
using tsf4g_tdr_csharp;

namespace cs_relay{
/// <summary>
/// Explicit layout with every field at offset 0 makes this a union of object references: writing
/// any one field changes what all the others read, and a read through a field of the wrong type can
/// yield an object of another class.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public class CSBody
{
	/// <summary>
	/// Creates the body with the shared slot empty, so the first select, unpack or load for any
	/// selector allocates the message it needs.
	/// </summary>
	public CSBody() {}
	/// <summary>
	/// Each stCS field below shares this same offset; code that sets one message and then reads
	/// another field gets back the object it stored, not a separate message.
	/// </summary>
	[FieldOffset(0)]
	public  CSPingTargetReq  stCSPingTargetReq;
	[FieldOffset(0)]
	public  CSPingTargetAck  stCSPingTargetAck;
	[FieldOffset(0)]
	public  CSReportPingReq  stCSReportPingReq;
	[FieldOffset(0)]
	public  CSReportPingAck  stCSReportPingAck;
	[FieldOffset(0)]
	public  CSGetRelayReq  stCSGetRelayReq;
	[FieldOffset(0)]
	public  CSGetRelayAck  stCSGetRelayAck;
	[FieldOffset(0)]
	public  CSLoginReq  stCSLoginReq;
	[FieldOffset(0)]
	public  CSLoginAck  stCSLoginAck;
	[FieldOffset(0)]
	public  CSReadyReq  stCSReadyReq;
	[FieldOffset(0)]
	public  CSReadyAck  stCSReadyAck;
	[FieldOffset(0)]
	public  CSLogoutReq  stCSLogoutReq;
	[FieldOffset(0)]
	public  CSLogoutAck  stCSLogoutAck;
	[FieldOffset(0)]
	public  CSInputNtf  stCSInputNtf;
	[FieldOffset(0)]
	public  CSResendNtf  stCSResendNtf;
	[FieldOffset(0)]
	public  CSFrameBufNtf  stCSFrameBufNtf;
	[FieldOffset(0)]
	public  CSPingNtf  stCSPingNtf;
	[FieldOffset(0)]
	public  CSReportCPUNtf  stCSReportCPUNtf;
	[FieldOffset(0)]
	public  CSKickoutNtf  stCSKickoutNtf;
	[FieldOffset(0)]
	public  CSReportLagNtf  stCSReportLagNtf;
	/// <summary>
	/// Class identifier constant exposed for the serialization layer; nothing else in this class
	/// reads it.
	/// </summary>
	public static readonly int CLASS_ID = 29;
	/// <summary>
	/// BASEVERSION and CURRVERSION bound the accepted cut version. Since both are 1, every
	/// requested cutVer is reduced to 1 by the clamping in pack, unpack and load.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public static int usereflection = 0;
/// <summary>
/// Returns the message object for a selector, creating it when needed. Because of the shared slot,
/// the IsInstanceOfType test is what tells a real message of the wanted type apart from a leftover
/// object of another type, which is then discarded. For example, after select for a login request,
/// a select for a logout request finds a login object in the slot, fails the type test and stores a
/// new logout object, losing the login one.
/// </summary>
public tsf4g_csharp_interface select(long selector)
{
	switch(selector)
	{
	case (long)PROTOCOL_ID.PROTOCOL_CS_PING_TARGET_REQ:
		Type typestCSPingTargetReq = typeof(CSPingTargetReq);
		// The null test handles a new body; the type test handles a slot last filled for a
		// different selector. Together they guarantee the returned reference really is of the
		// case's type.
		if (stCSPingTargetReq == null || false == typestCSPingTargetReq.IsInstanceOfType(stCSPingTargetReq))
		{
			stCSPingTargetReq = new CSPingTargetReq();
		}
		// Returns the same object that now occupies the shared slot, so changes the caller makes
		// to it are what pack later writes.
		return stCSPingTargetReq;
	case (long)PROTOCOL_ID.PROTOCOL_CS_PING_TARGET_ACK:
		Type typestCSPingTargetAck = typeof(CSPingTargetAck);
		if (stCSPingTargetAck == null || false == typestCSPingTargetAck.IsInstanceOfType(stCSPingTargetAck))
		{
			stCSPingTargetAck = new CSPingTargetAck();
		}
		return stCSPingTargetAck;
	case (long)PROTOCOL_ID.PROTOCOL_CS_REPORT_PING_REQ:
		Type typestCSReportPingReq = typeof(CSReportPingReq);
		if (stCSReportPingReq == null || false == typestCSReportPingReq.IsInstanceOfType(stCSReportPingReq))
		{
			stCSReportPingReq = new CSReportPingReq();
		}
		return stCSReportPingReq;
	case (long)PROTOCOL_ID.PROTOCOL_CS_REPORT_PING_ACK:
		Type typestCSReportPingAck = typeof(CSReportPingAck);
		if (stCSReportPingAck == null || false == typestCSReportPingAck.IsInstanceOfType(stCSReportPingAck))
		{
			stCSReportPingAck = new CSReportPingAck();
		}
		return stCSReportPingAck;
	case (long)PROTOCOL_ID.PROTOCOL_CS_GET_RELAY_REQ:
		Type typestCSGetRelayReq = typeof(CSGetRelayReq);
		if (stCSGetRelayReq == null || false == typestCSGetRelayReq.IsInstanceOfType(stCSGetRelayReq))
		{
			stCSGetRelayReq = new CSGetRelayReq();
		}
		return stCSGetRelayReq;
	case (long)PROTOCOL_ID.PROTOCOL_CS_GET_RELAY_ACK:
		Type typestCSGetRelayAck = typeof(CSGetRelayAck);
		if (stCSGetRelayAck == null || false == typestCSGetRelayAck.IsInstanceOfType(stCSGetRelayAck))
		{
			stCSGetRelayAck = new CSGetRelayAck();
		}
		return stCSGetRelayAck;
	case (long)PROTOCOL_ID.PROTOCOL_CS_LOGIN_REQ:
		Type typestCSLoginReq = typeof(CSLoginReq);
		if (stCSLoginReq == null || false == typestCSLoginReq.IsInstanceOfType(stCSLoginReq))
		{
			stCSLoginReq = new CSLoginReq();
		}
		return stCSLoginReq;
	case (long)PROTOCOL_ID.PROTOCOL_CS_LOGIN_ACK:
		Type typestCSLoginAck = typeof(CSLoginAck);
		if (stCSLoginAck == null || false == typestCSLoginAck.IsInstanceOfType(stCSLoginAck))
		{
			stCSLoginAck = new CSLoginAck();
		}
		return stCSLoginAck;
	case (long)PROTOCOL_ID.PROTOCOL_CS_READY_REQ:
		Type typestCSReadyReq = typeof(CSReadyReq);
		if (stCSReadyReq == null || false == typestCSReadyReq.IsInstanceOfType(stCSReadyReq))
		{
			stCSReadyReq = new CSReadyReq();
		}
		return stCSReadyReq;
	case (long)PROTOCOL_ID.PROTOCOL_CS_READY_ACK:
		Type typestCSReadyAck = typeof(CSReadyAck);
		if (stCSReadyAck == null || false == typestCSReadyAck.IsInstanceOfType(stCSReadyAck))
		{
			stCSReadyAck = new CSReadyAck();
		}
		return stCSReadyAck;
	case (long)PROTOCOL_ID.PROTOCOL_CS_LOGOUT_REQ:
		Type typestCSLogoutReq = typeof(CSLogoutReq);
		if (stCSLogoutReq == null || false == typestCSLogoutReq.IsInstanceOfType(stCSLogoutReq))
		{
			stCSLogoutReq = new CSLogoutReq();
		}
		return stCSLogoutReq;
	case (long)PROTOCOL_ID.PROTOCOL_CS_LOGOUT_ACK:
		Type typestCSLogoutAck = typeof(CSLogoutAck);
		if (stCSLogoutAck == null || false == typestCSLogoutAck.IsInstanceOfType(stCSLogoutAck))
		{
			stCSLogoutAck = new CSLogoutAck();
		}
		return stCSLogoutAck;
	case (long)PROTOCOL_ID.PROTOCOL_CS_INPUT_NTF:
		Type typestCSInputNtf = typeof(CSInputNtf);
		if (stCSInputNtf == null || false == typestCSInputNtf.IsInstanceOfType(stCSInputNtf))
		{
			stCSInputNtf = new CSInputNtf();
		}
		return stCSInputNtf;
	case (long)PROTOCOL_ID.PROTOCOL_CS_RESEND_NTF:
		Type typestCSResendNtf = typeof(CSResendNtf);
		if (stCSResendNtf == null || false == typestCSResendNtf.IsInstanceOfType(stCSResendNtf))
		{
			stCSResendNtf = new CSResendNtf();
		}
		return stCSResendNtf;
	case (long)PROTOCOL_ID.PROTOCOL_CS_FRAME_BUF_NTF:
		Type typestCSFrameBufNtf = typeof(CSFrameBufNtf);
		if (stCSFrameBufNtf == null || false == typestCSFrameBufNtf.IsInstanceOfType(stCSFrameBufNtf))
		{
			stCSFrameBufNtf = new CSFrameBufNtf();
		}
		return stCSFrameBufNtf;
	case (long)PROTOCOL_ID.PROTOCOL_CS_PING_NTF:
		Type typestCSPingNtf = typeof(CSPingNtf);
		if (stCSPingNtf == null || false == typestCSPingNtf.IsInstanceOfType(stCSPingNtf))
		{
			stCSPingNtf = new CSPingNtf();
		}
		return stCSPingNtf;
	case (long)PROTOCOL_ID.PROTOCOL_CS_REPORT_CPU_NTF:
		Type typestCSReportCPUNtf = typeof(CSReportCPUNtf);
		if (stCSReportCPUNtf == null || false == typestCSReportCPUNtf.IsInstanceOfType(stCSReportCPUNtf))
		{
			stCSReportCPUNtf = new CSReportCPUNtf();
		}
		return stCSReportCPUNtf;
	case (long)PROTOCOL_ID.PROTOCOL_CS_KICKOUT_NTF:
		Type typestCSKickoutNtf = typeof(CSKickoutNtf);
		if (stCSKickoutNtf == null || false == typestCSKickoutNtf.IsInstanceOfType(stCSKickoutNtf))
		{
			stCSKickoutNtf = new CSKickoutNtf();
		}
		return stCSKickoutNtf;
	case (long)PROTOCOL_ID.PROTOCOL_CS_REPORT_LAG_NTF:
		Type typestCSReportLagNtf = typeof(CSReportLagNtf);
		if (stCSReportLagNtf == null || false == typestCSReportLagNtf.IsInstanceOfType(stCSReportLagNtf))
		{
			stCSReportLagNtf = new CSReportLagNtf();
		}
		return stCSReportLagNtf;
	// Unknown selectors yield null; construct, load and visualize treat null as "nothing to do"
	// and return TDR_NO_ERROR.
	default:
		return null;
	}
}
	/// <summary>
	/// Sets the selected message to its default state through its own construct. Because select
	/// runs first, the message object is created if the slot was empty or held another type. An
	/// unknown selector returns TDR_NO_ERROR without doing anything.
	/// </summary>
	public TdrError.ErrorType construct(long selector)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		tsf4g_csharp_interface cur = this.select(selector);
		if (cur != null)
			return  cur.construct();
		return ret;
	}

/// <summary>
/// Byte-array entry point for pack: wraps the first size bytes of buffer in a TdrWriteBuf and
/// delegates to the overload below. usedSize and buffer are written only on success; on failure the
/// caller's usedSize keeps its old value.
/// </summary>
public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer )
{
	// Rejects an empty array or a size larger than the array, e.g. size 64 with a 32-byte array
	// returns TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
	if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	TdrWriteBuf  destBuf = new TdrWriteBuf(ref buffer, size);
	TdrError.ErrorType ret = this.pack(selector, ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR == ret)
	{
		// Takes the buffer back from the write buffer so the caller's reference points at the
		// array that holds the packed bytes; usedSize then reports how many of them were written.
		buffer = destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
	}
	return ret;
}

/// <summary>
/// Writes the selected message into destBuf. Unlike select, this never creates a message: the field
/// for the selector must already have been set, through select or by assignment.
/// </summary>
public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
{
		// A cutVer of 0 or one above CURRVERSION means "current". With CURRVERSION at 1, inputs 0,
		// 1 and 7 all become 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}
	
	// Only a version below BASEVERSION is rejected. With both constants at 1, the clamp above
	// always leaves 1, so this check passes.
	if (BASEVERSION > cutVer)
	{
		TdrDebug.tdrTrace();
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	{
	// Each case reads the field named for its selector. Because all fields share one slot, a
	// non-null field can still hold an object of another message type if it was set for a
	// different selector.
	switch(selector)
	{
case (long)PROTOCOL_ID.PROTOCOL_CS_PING_TARGET_REQ:
		// A field never set (the shared slot is empty) fails with
		// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL instead of writing an empty body.
		if (null == stCSPingTargetReq)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSPingTargetReq.pack(ref destBuf, cutVer);
	// Any error from the member's pack is traced and returned at once, leaving destBuf with
	// whatever the member had written before failing.
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_PING_TARGET_ACK:
		if (null == stCSPingTargetAck)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSPingTargetAck.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_REPORT_PING_REQ:
		if (null == stCSReportPingReq)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSReportPingReq.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_REPORT_PING_ACK:
		if (null == stCSReportPingAck)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSReportPingAck.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_GET_RELAY_REQ:
		if (null == stCSGetRelayReq)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSGetRelayReq.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_GET_RELAY_ACK:
		if (null == stCSGetRelayAck)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSGetRelayAck.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_LOGIN_REQ:
		if (null == stCSLoginReq)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSLoginReq.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_LOGIN_ACK:
		if (null == stCSLoginAck)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSLoginAck.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_READY_REQ:
		if (null == stCSReadyReq)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSReadyReq.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_READY_ACK:
		if (null == stCSReadyAck)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSReadyAck.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_LOGOUT_REQ:
		if (null == stCSLogoutReq)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSLogoutReq.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_LOGOUT_ACK:
		if (null == stCSLogoutAck)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSLogoutAck.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_INPUT_NTF:
		if (null == stCSInputNtf)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSInputNtf.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_RESEND_NTF:
		if (null == stCSResendNtf)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSResendNtf.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_FRAME_BUF_NTF:
		if (null == stCSFrameBufNtf)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSFrameBufNtf.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_PING_NTF:
		if (null == stCSPingNtf)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSPingNtf.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_REPORT_CPU_NTF:
		if (null == stCSReportCPUNtf)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSReportCPUNtf.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_KICKOUT_NTF:
		if (null == stCSKickoutNtf)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSKickoutNtf.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_REPORT_LAG_NTF:
		if (null == stCSReportLagNtf)
		{
			TdrDebug.tdrTrace();
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;		
		}
		ret = (TdrError.ErrorType)stCSReportLagNtf.pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
	// An unknown selector packs nothing and falls through to return TDR_NO_ERROR, so the caller
	// cannot tell it apart from a successful empty write.
	default:
		break;
	}
	}
	// Reached only on success or for an unknown selector; every failure returns earlier from its
	// case.
	return ret;
}

/// <summary>
/// Byte-array entry point for unpack: reads from the first size bytes of buffer through a
/// TdrReadBuf and reports how many bytes were consumed.
/// </summary>
public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer )
{

	// Same buffer check as pack: an empty array or size beyond its length fails before any read.
	if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	TdrError.ErrorType ret = this.unpack(selector, ref srcBuf, cutVer);
	// usedSize is set even when unpack failed, so after an error it shows how far reading got
	// rather than a full message length.
	usedSize = srcBuf.getUsedSize();
	return ret;
}

/// <summary>
/// Decodes one message of the selector's type from srcBuf into this body. Unlike pack, it allocates
/// the target object when the shared slot is empty or holds another type, so unpacking into a fresh
/// body works without calling select first.
/// </summary>
public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
{
	// Same cut-version clamp as pack, so both directions agree on the version written and read.
	if (cutVer == 0 || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		TdrDebug.tdrTrace();
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	{
	{
	switch(selector)
	{
case (long)PROTOCOL_ID.PROTOCOL_CS_PING_TARGET_REQ:
	Type typestCSPingTargetReq = typeof(CSPingTargetReq);
	// Same null-or-wrong-type replacement as select. Without it, a slot last used for a different
	// message would be decoded as the wrong class.
	if (null == stCSPingTargetReq || false == typestCSPingTargetReq.IsInstanceOfType(stCSPingTargetReq)){
		stCSPingTargetReq = new CSPingTargetReq();
	}
		// The member decodes its own fields and moves srcBuf forward; this body only picks which
		// member reads.
		ret = (TdrError.ErrorType)stCSPingTargetReq.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_PING_TARGET_ACK:
	Type typestCSPingTargetAck = typeof(CSPingTargetAck);
	if (null == stCSPingTargetAck || false == typestCSPingTargetAck.IsInstanceOfType(stCSPingTargetAck)){
		stCSPingTargetAck = new CSPingTargetAck();
	}
		ret = (TdrError.ErrorType)stCSPingTargetAck.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_REPORT_PING_REQ:
	Type typestCSReportPingReq = typeof(CSReportPingReq);
	if (null == stCSReportPingReq || false == typestCSReportPingReq.IsInstanceOfType(stCSReportPingReq)){
		stCSReportPingReq = new CSReportPingReq();
	}
		ret = (TdrError.ErrorType)stCSReportPingReq.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_REPORT_PING_ACK:
	Type typestCSReportPingAck = typeof(CSReportPingAck);
	if (null == stCSReportPingAck || false == typestCSReportPingAck.IsInstanceOfType(stCSReportPingAck)){
		stCSReportPingAck = new CSReportPingAck();
	}
		ret = (TdrError.ErrorType)stCSReportPingAck.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_GET_RELAY_REQ:
	Type typestCSGetRelayReq = typeof(CSGetRelayReq);
	if (null == stCSGetRelayReq || false == typestCSGetRelayReq.IsInstanceOfType(stCSGetRelayReq)){
		stCSGetRelayReq = new CSGetRelayReq();
	}
		ret = (TdrError.ErrorType)stCSGetRelayReq.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_GET_RELAY_ACK:
	Type typestCSGetRelayAck = typeof(CSGetRelayAck);
	if (null == stCSGetRelayAck || false == typestCSGetRelayAck.IsInstanceOfType(stCSGetRelayAck)){
		stCSGetRelayAck = new CSGetRelayAck();
	}
		ret = (TdrError.ErrorType)stCSGetRelayAck.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_LOGIN_REQ:
	Type typestCSLoginReq = typeof(CSLoginReq);
	if (null == stCSLoginReq || false == typestCSLoginReq.IsInstanceOfType(stCSLoginReq)){
		stCSLoginReq = new CSLoginReq();
	}
		ret = (TdrError.ErrorType)stCSLoginReq.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_LOGIN_ACK:
	Type typestCSLoginAck = typeof(CSLoginAck);
	if (null == stCSLoginAck || false == typestCSLoginAck.IsInstanceOfType(stCSLoginAck)){
		stCSLoginAck = new CSLoginAck();
	}
		ret = (TdrError.ErrorType)stCSLoginAck.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_READY_REQ:
	Type typestCSReadyReq = typeof(CSReadyReq);
	if (null == stCSReadyReq || false == typestCSReadyReq.IsInstanceOfType(stCSReadyReq)){
		stCSReadyReq = new CSReadyReq();
	}
		ret = (TdrError.ErrorType)stCSReadyReq.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_READY_ACK:
	Type typestCSReadyAck = typeof(CSReadyAck);
	if (null == stCSReadyAck || false == typestCSReadyAck.IsInstanceOfType(stCSReadyAck)){
		stCSReadyAck = new CSReadyAck();
	}
		ret = (TdrError.ErrorType)stCSReadyAck.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_LOGOUT_REQ:
	Type typestCSLogoutReq = typeof(CSLogoutReq);
	if (null == stCSLogoutReq || false == typestCSLogoutReq.IsInstanceOfType(stCSLogoutReq)){
		stCSLogoutReq = new CSLogoutReq();
	}
		ret = (TdrError.ErrorType)stCSLogoutReq.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_LOGOUT_ACK:
	Type typestCSLogoutAck = typeof(CSLogoutAck);
	if (null == stCSLogoutAck || false == typestCSLogoutAck.IsInstanceOfType(stCSLogoutAck)){
		stCSLogoutAck = new CSLogoutAck();
	}
		ret = (TdrError.ErrorType)stCSLogoutAck.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_INPUT_NTF:
	Type typestCSInputNtf = typeof(CSInputNtf);
	if (null == stCSInputNtf || false == typestCSInputNtf.IsInstanceOfType(stCSInputNtf)){
		stCSInputNtf = new CSInputNtf();
	}
		ret = (TdrError.ErrorType)stCSInputNtf.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_RESEND_NTF:
	Type typestCSResendNtf = typeof(CSResendNtf);
	if (null == stCSResendNtf || false == typestCSResendNtf.IsInstanceOfType(stCSResendNtf)){
		stCSResendNtf = new CSResendNtf();
	}
		ret = (TdrError.ErrorType)stCSResendNtf.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_FRAME_BUF_NTF:
	Type typestCSFrameBufNtf = typeof(CSFrameBufNtf);
	if (null == stCSFrameBufNtf || false == typestCSFrameBufNtf.IsInstanceOfType(stCSFrameBufNtf)){
		stCSFrameBufNtf = new CSFrameBufNtf();
	}
		ret = (TdrError.ErrorType)stCSFrameBufNtf.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_PING_NTF:
	Type typestCSPingNtf = typeof(CSPingNtf);
	if (null == stCSPingNtf || false == typestCSPingNtf.IsInstanceOfType(stCSPingNtf)){
		stCSPingNtf = new CSPingNtf();
	}
		ret = (TdrError.ErrorType)stCSPingNtf.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_REPORT_CPU_NTF:
	Type typestCSReportCPUNtf = typeof(CSReportCPUNtf);
	if (null == stCSReportCPUNtf || false == typestCSReportCPUNtf.IsInstanceOfType(stCSReportCPUNtf)){
		stCSReportCPUNtf = new CSReportCPUNtf();
	}
		ret = (TdrError.ErrorType)stCSReportCPUNtf.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_KICKOUT_NTF:
	Type typestCSKickoutNtf = typeof(CSKickoutNtf);
	if (null == stCSKickoutNtf || false == typestCSKickoutNtf.IsInstanceOfType(stCSKickoutNtf)){
		stCSKickoutNtf = new CSKickoutNtf();
	}
		ret = (TdrError.ErrorType)stCSKickoutNtf.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
case (long)PROTOCOL_ID.PROTOCOL_CS_REPORT_LAG_NTF:
	Type typestCSReportLagNtf = typeof(CSReportLagNtf);
	if (null == stCSReportLagNtf || false == typestCSReportLagNtf.IsInstanceOfType(stCSReportLagNtf)){
		stCSReportLagNtf = new CSReportLagNtf();
	}
		ret = (TdrError.ErrorType)stCSReportLagNtf.unpack(ref srcBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		TdrDebug.tdrTrace();
		return ret;
	}
		break;
	// An unknown selector reads nothing and returns TDR_NO_ERROR with srcBuf left where it was.
	default:
		break;
	}
	}
	}
	return ret;
}

/// <summary>
/// Byte-array entry point for load, mirroring unpack: it checks the buffer, wraps it in a
/// TdrReadBuf, and always reports the bytes consumed, even on error.
/// </summary>
public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer )
{

	if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	TdrError.ErrorType ret = this.load(selector, ref srcBuf, cutVer);
	usedSize = srcBuf.getUsedSize();
	return ret;
}

/// <summary>
/// Loads the selected message from srcBuf through select, so the target is created or replaced as
/// in unpack before the member's own load runs.
/// </summary>
public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
{
	// Called first, before any version check or read, so the switch on the read buffer applies to
	// everything the member's load reads.
	srcBuf.disableEndian();

	if (cutVer == 0 || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}
	
	if (BASEVERSION > cutVer)
	{
		TdrDebug.tdrTrace();
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	// An unknown selector gives null here, and the method returns TDR_NO_ERROR without reading.
	tsf4g_csharp_interface cur = this.select(selector);
	if (cur != null)
	{
		return cur.load(ref srcBuf, cutVer);
	}
	return ret;
}

/// <summary>
/// String entry point for visualize: builds a fresh TdrVisualBuf and copies its text into buffer.
/// buffer is assigned even when visualize returns an error, so it may hold partial text.
/// </summary>
public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
{
	TdrVisualBuf destBuf = new TdrVisualBuf();
	TdrError.ErrorType ret = this.visualize(selector, ref destBuf, indent, separator);
	buffer = destBuf.getVisualBuf();
	return ret;
}

/// <summary>
/// Writes a readable form of the selected message into destBuf, using indent and separator as
/// given. Because it goes through select, visualizing a selector whose field is empty or of another
/// type creates and prints a new default message, replacing what the shared slot held.
/// </summary>
public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
{
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	{
		// An unknown selector adds nothing to destBuf and returns TDR_NO_ERROR.
		tsf4g_csharp_interface cur = this.select(selector);
		if (cur != null)
		{
			return cur.visualize(ref destBuf, indent, separator);
		}
	}
	return ret;
}
}
}//end of namespace
