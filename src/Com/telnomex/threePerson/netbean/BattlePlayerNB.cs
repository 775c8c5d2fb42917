/*
 * Defines a protobuf-net message holding one player's entry in a battle: identity strings, force
 * id, a joystick direction, a skill button flag, and kill, death and assist counts. Each value is
 * kept in a nullable or reference backing field, where null means "not set". The public property
 * returns a default ("", 0, 0f or false) when the field is null. The paired Specified property and
 * the ShouldSerialize and Reset methods report that null-or-set state, so only values that were
 * assigned (or read from the wire) are written back out.
 */
using System;
namespace com.telnomex.threePerson.netbean
{
    /// <summary>
    /// The contract name and the ProtoMember numbers are what go on the wire. The order in which
    /// members are declared does not affect the encoding, and no member uses tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "BattlePlayerNB")]
    public class BattlePlayerNB : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// A new instance has every backing field null, so serializing it before any property is
        /// set writes none of these fields.
        /// </summary>
        public BattlePlayerNB() { }
        /// <summary>
        /// Reading userUid never yields null: an absent value and an explicit "" both read as "",
        /// so use userUidSpecified to tell them apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "userUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userUid
        {
            get { return _userUid ?? ""; }
            set { _userUid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool userUidSpecified
        {
            // True exactly when a value is stored, including an empty string.
            get { return _userUid != null; }
            set
            {
                // Changes the field only when the request differs from the current state. Setting
                // true while null stores the getter's "" default, so userUid becomes "" and is now
                // serialized. Setting false while a value is present clears it to null. Any other
                // call does nothing.
                if (value == (_userUid == null)) _userUid = value ? userUid : (string)null;
            }
        }
        /// <summary>
        /// protobuf-net recognises ShouldSerialize&lt;Name&gt; and Reset&lt;Name&gt; by name: the
        /// first decides whether the member is written, and the second returns it to the unset
        /// state.
        /// </summary>
        private bool ShouldSerializeuserUid() { return userUidSpecified; }
        private void ResetuserUid() { userUidSpecified = false; }

        /// <summary>
        /// Uses tag 6 even though it is declared between tags 2 and 3. Changing the number would
        /// break compatibility with peers that use the existing tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userName
        {
            get { return _userName ?? ""; }
            set { _userName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool userNameSpecified
        {
            get { return _userName != null; }
            set
            {
                if (value == (_userName == null)) _userName = value ? userName : (string)null;
            }
        }
        private bool ShouldSerializeuserName() { return userNameSpecified; }
        private void ResetuserName() { userNameSpecified = false; }

        /// <summary>
        /// TwosComplement is plain varint encoding. Small non-negative ids take one or two bytes,
        /// while a negative id such as -1 takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "forceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int forceId
        {
            get { return _forceId ?? default(int); }
            set { _forceId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool forceIdSpecified
        {
            get { return _forceId != null; }
            set
            {
                if (value == (_forceId == null)) _forceId = value ? forceId : (int?)null;
            }
        }
        private bool ShouldSerializeforceId() { return forceIdSpecified; }
        private void ResetforceId() { forceIdSpecified = false; }

        /// <summary>
        /// FixedSize writes the float as four bytes whatever its value. Because 0f is also the
        /// getter's default, check joysickDirSpecified to tell a sent zero direction from no
        /// direction.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "joysickDir", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float joysickDir
        {
            get { return _joysickDir ?? default(float); }
            set { _joysickDir = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool joysickDirSpecified
        {
            get { return _joysickDir != null; }
            set
            {
                if (value == (_joysickDir == null)) _joysickDir = value ? joysickDir : (float?)null;
            }
        }
        private bool ShouldSerializejoysickDir() { return joysickDirSpecified; }
        private void ResetjoysickDir() { joysickDirSpecified = false; }

        /// <summary>
        /// A sent false and an absent value both read as false; only skillButtonDownSpecified
        /// separates them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "skillButtonDown", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool skillButtonDown
        {
            get { return _skillButtonDown ?? default(bool); }
            set { _skillButtonDown = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skillButtonDownSpecified
        {
            get { return _skillButtonDown != null; }
            set
            {
                if (value == (_skillButtonDown == null)) _skillButtonDown = value ? skillButtonDown : (bool?)null;
            }
        }
        private bool ShouldSerializeskillButtonDown() { return skillButtonDownSpecified; }
        private void ResetskillButtonDown() { skillButtonDownSpecified = false; }

        /// <summary>
        /// kill, death and assist are plain varint ints with no range check, so negative values are
        /// accepted and encoded in ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "kill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int kill
        {
            get { return _kill ?? default(int); }
            set { _kill = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool killSpecified
        {
            get { return _kill != null; }
            set
            {
                if (value == (_kill == null)) _kill = value ? kill : (int?)null;
            }
        }
        private bool ShouldSerializekill() { return killSpecified; }
        private void Resetkill() { killSpecified = false; }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "death", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int death
        {
            get { return _death ?? default(int); }
            set { _death = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool deathSpecified
        {
            get { return _death != null; }
            set
            {
                if (value == (_death == null)) _death = value ? death : (int?)null;
            }
        }
        private bool ShouldSerializedeath() { return deathSpecified; }
        private void Resetdeath() { deathSpecified = false; }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "assist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int assist
        {
            get { return _assist ?? default(int); }
            set { _assist = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool assistSpecified
        {
            get { return _assist != null; }
            set
            {
                if (value == (_assist == null)) _assist = value ? assist : (int?)null;
            }
        }
        private bool ShouldSerializeassist() { return assistSpecified; }
        private void Resetassist() { assistSpecified = false; }
        /// <summary>
        /// Null in any of these fields means "not present"; the public getters substitute defaults
        /// and never expose that null.
        /// </summary>
        private string _userUid;
        private string _userName;
        private int? _forceId;
        private float? _joysickDir;
        private bool? _skillButtonDown;
        private int? _kill;
        private int? _death;
        private int? _assist;
        /// <summary>
        /// Created lazily by protobuf-net to hold fields read from the wire that this class has no
        /// member for, so they can be written out again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
