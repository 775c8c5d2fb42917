/*
 * Defines two protobuf-net messages: UserNB, which holds an account's uid, name, currency and
 * progress numbers, and HeroNB, an entry in the user's hero list. Scalar members follow the same
 * pattern: a nullable backing field with null meaning "not set", a getter that substitutes "" or
 * 0, and a Specified, ShouldSerialize and Reset trio that exposes and controls presence. The heros
 * list is the exception. It is created once, is exposed without a setter and has no presence flag.
 * cur_hero_uid is a separate string, and nothing in this code checks it against the uids in heros.
 */
using System;
using System.Collections.Generic;
namespace com.telnomex.threePerson.netbean
{
	/// <summary>
	/// Tags 1 to 9 are used in declaration order, and tag 8 is the repeated hero list.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UserNB")]
	public class UserNB : global::ProtoBuf.IExtensible
	{
		
		public UserNB() {}
		
		/// <summary>
		/// Readonly and created with the object, so heros is never null. Deserialization and
		/// callers must add to this same list instance rather than replace it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::com.telnomex.threePerson.netbean.HeroNB> _heros = new global::System.Collections.Generic.List<global::com.telnomex.threePerson.netbean.HeroNB>();
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string uid
		{
			// Returns "" when no uid was set, so an empty string here does not show whether a
			// value was sent.
			get { return _uid ?? ""; }
			set { _uid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uidSpecified
		{
			get { return _uid != null; }
			set
			{
				// Setting uidSpecified to true while _uid is null stores "", which marks the field
				// present. Setting it to false while a value is present clears it. A request that
				// matches the current state leaves the field unchanged.
				if (value == (_uid == null)) _uid = value ? uid : (string)null;
			}
		}
		private bool ShouldSerializeuid() { return uidSpecified; }
		private void Resetuid() { uidSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name ?? ""; }
			set { _name = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nameSpecified
		{
			get { return _name != null; }
			set
			{
				if (value == (_name == null)) _name = value ? name : (string)null;
			}
		}
		private bool ShouldSerializename() { return nameSpecified; }
		private void Resetname() { nameSpecified = false; }
		
		/// <summary>
		/// An unsigned 32-bit value encoded as a varint, from one byte for 0 to 127 up to five
		/// bytes near 4294967295. Because the type is uint, negative amounts cannot be represented.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="rmb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rmb
		{
			get { return _rmb ?? default(uint); }
			set { _rmb = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool rmbSpecified
		{
			get { return _rmb != null; }
			set
			{
				if (value == (_rmb == null)) _rmb = value ? rmb : (uint?)null;
			}
		}
		private bool ShouldSerializermb() { return rmbSpecified; }
		private void Resetrmb() { rmbSpecified = false; }
		
		/// <summary>
		/// Like rmb, 0 is both the default and a valid amount. Use rmb_freeSpecified to tell "zero"
		/// from "not sent".
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="rmb_free", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rmb_free
		{
			get { return _rmb_free ?? default(uint); }
			set { _rmb_free = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool rmb_freeSpecified
		{
			get { return _rmb_free != null; }
			set
			{
				if (value == (_rmb_free == null)) _rmb_free = value ? rmb_free : (uint?)null;
			}
		}
		private bool ShouldSerializermb_free() { return rmb_freeSpecified; }
		private void Resetrmb_free() { rmb_freeSpecified = false; }
		
		/// <summary>
		/// coin, exp and level are also unsigned varints, and the class does not limit or relate
		/// them to one another.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint coin
		{
			get { return _coin ?? default(uint); }
			set { _coin = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool coinSpecified
		{
			get { return _coin != null; }
			set
			{
				if (value == (_coin == null)) _coin = value ? coin : (uint?)null;
			}
		}
		private bool ShouldSerializecoin() { return coinSpecified; }
		private void Resetcoin() { coinSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint exp
		{
			get { return _exp ?? default(uint); }
			set { _exp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool expSpecified
		{
			get { return _exp != null; }
			set
			{
				if (value == (_exp == null)) _exp = value ? exp : (uint?)null;
			}
		}
		private bool ShouldSerializeexp() { return expSpecified; }
		private void Resetexp() { expSpecified = false; }
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint level
		{
			get { return _level ?? default(uint); }
			set { _level = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool levelSpecified
		{
			get { return _level != null; }
			set
			{
				if (value == (_level == null)) _level = value ? level : (uint?)null;
			}
		}
		private bool ShouldSerializelevel() { return levelSpecified; }
		private void Resetlevel() { levelSpecified = false; }
		
		/// <summary>
		/// A repeated field: each HeroNB is written as its own tag-8 entry, and an empty list
		/// writes nothing. It has no IsRequired or Specified member because presence is just the
		/// list's count.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, Name="heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::com.telnomex.threePerson.netbean.HeroNB> heros
		{
			get { return _heros; }
		}
		  
		/// <summary>
		/// Holds a hero uid as a free string. An empty result can mean unset, and a non-empty value
		/// is not guaranteed to match any entry in heros.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="cur_hero_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string cur_hero_uid
		{
			get { return _cur_hero_uid ?? ""; }
			set { _cur_hero_uid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool cur_hero_uidSpecified
		{
			get { return _cur_hero_uid != null; }
			set
			{
				if (value == (_cur_hero_uid == null)) _cur_hero_uid = value ? cur_hero_uid : (string)null;
			}
		}
		private bool ShouldSerializecur_hero_uid() { return cur_hero_uidSpecified; }
		private void Resetcur_hero_uid() { cur_hero_uidSpecified = false; }
		/// <summary>
		/// Null in any of these fields means the value is absent and will not be serialized.
		/// </summary>
		private string _uid;
		private string _name;
		private uint? _rmb;
		private uint? _rmb_free;
		private uint? _coin;
		private uint? _exp;
		private uint? _level;
		private string _cur_hero_uid;
		/// <summary>
		/// Keeps unknown fields read from the wire so that re-serializing this user does not drop
		/// them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// A hero entry holding its own uid (tag 1) and a confId (tag 2), with the same presence rules
	/// as UserNB's scalar fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="HeroNB")]
	public class HeroNB : global::ProtoBuf.IExtensible
	{
		
		public HeroNB() {}
		
		/// <summary>
		/// Null until set or read. The uid getter returns "" instead of null.
		/// </summary>
		private string _uid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string uid
		{
			get { return _uid ?? ""; }
			set { _uid = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool uidSpecified
		{
			get { return _uid != null; }
			set
			{
				// Setting uidSpecified to true when _uid is null stores "", and setting it to
				// false when a value exists clears it.
				if (value == (_uid == null)) _uid = value ? uid : (string)null;
			}
		}
		private bool ShouldSerializeuid() { return uidSpecified; }
		private void Resetuid() { uidSpecified = false; }
		
		/// <summary>
		/// confId reads as 0 when unset, so check confIdSpecified before treating 0 as a real id.
		/// </summary>
		private int? _confId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="confId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int confId
		{
			get { return _confId ?? default(int); }
			set { _confId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool confIdSpecified
		{
			get { return _confId != null; }
			set
			{
				if (value == (_confId == null)) _confId = value ? confId : (int?)null;
			}
		}
		private bool ShouldSerializeconfId() { return confIdSpecified; }
		private void ResetconfId() { confIdSpecified = false; }
		/// <summary>
		/// Holds fields from the wire that HeroNB does not declare, created only when protobuf-net
		/// asks with createIfMissing.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
