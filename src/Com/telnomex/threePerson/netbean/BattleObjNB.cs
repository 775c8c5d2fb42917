/*
 * Describes one battle object as a Protocol Buffers message: a required int uid plus optional
 * strings, ints, doubles and floats. Apart from uid, each value is kept in a nullable field or a
 * null string, so presence is tracked separately from the value. The properties hand back 0 or an
 * empty string when a value is unset, and the Specified flags read or toggle presence. The
 * name-matched ShouldSerialize/Reset methods let the serializer write only present values and
 * clear them. Ints use varint encoding, floats use fixed four-byte encoding, and fields the class
 * has no member for are held in the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.telnomex.threePerson.netbean
{
    [global::ProtoBuf.ProtoContract(Name=@"BattleObjNB")]
    [global::System.Serializable]
    public class BattleObjNB : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is a plain int, not nullable, so uid has no presence flag; 0 is a real value and is
        /// written like any other.
        /// </summary>
        private int _uid;
        /// <summary>
        /// Strings use null for absent instead of a nullable wrapper, and starting them at null
        /// leaves both strings unset on a new instance.
        /// </summary>
        private string _userUid = null;
        private string _userName = null;
        private int? _confId;
        private int? _forceId;
        private double? _x;
        private double? _y;
        private int? _hp;
        /// <summary>
        /// Float values pair with FixedSize below, so each one takes four bytes after its tag
        /// whatever its size.
        /// </summary>
        private float? _radian;
        private int? _radius;
        private int? _level;
        private int? _weapon1Radius;
        private float? _weapon1Radian;
        private float? _weapon1Damage;
        private int? _weapon2Radius;
        private float? _weapon2Radian;
        private float? _weapon2Damage;
        private int? _weapon3Radius;
        private float? _weapon3Radian;
        private float? _weapon3Damage;
        private float? _exp;
        /// <summary>
        /// Holds fields the serializer read but this class has no member for, created on demand
        /// through GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// IsRequired with no ShouldSerialize method means uid is written on every serialize, even
        /// when it was never assigned and reads 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userUid
        {
            // Callers never get null back: an unset userUid reads as an empty string, so only
            // userUidSpecified tells an unset value from an assigned empty string.
            get { return _userUid ?? string.Empty; }
            // Assigning null clears presence, while assigning an empty string keeps it, so the
            // field is then written with zero length.
            set { _userUid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool userUidSpecified
        {
            get { return this._userUid != null; }
            // Turning presence on from unset stores the getter's empty string, and turning it off
            // sets null; when the flag already matches, nothing changes and the current text is
            // kept.
            set { if (value == (this._userUid == null)) this._userUid = value ? this.userUid : (string)null; }
        }
        private bool ShouldSerializeuserUid() { return userUidSpecified; }
        private void ResetuserUid() { userUidSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userName
        {
            get { return _userName ?? string.Empty; }
            set { _userName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool userNameSpecified
        {
            get { return this._userName != null; }
            // userName toggles the same way as userUid: switching it on from unset stores an empty
            // string.
            set { if (value == (this._userName == null)) this._userName = value ? this.userName : (string)null; }
        }
        private bool ShouldSerializeuserName() { return userNameSpecified; }
        private void ResetuserName() { userNameSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"confId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int confId
        {
            // An unset confId reads 0, the same as an assigned 0, so code that must tell the two
            // apart checks confIdSpecified first.
            get { return _confId ?? default(int); }
            set { _confId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool confIdSpecified
        {
            get { return this._confId != null; }
            // Trace: on a new instance, confIdSpecified = true compares true with (null == null),
            // which is true, so it stores confId, that is 0; with confId already 7, the same call
            // compares true with false and leaves 7.
            set { if (value == (this._confId == null)) this._confId = value ? this.confId : (int?)null; }
        }
        /// <summary>
        /// The serializer finds this pair by name through reflection, so renaming confId without
        /// renaming them breaks the match.
        /// </summary>
        private bool ShouldSerializeconfId() { return confIdSpecified; }
        private void ResetconfId() { confIdSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int forceId
        {
            // forceId is an int sent as a varint under tag 5, and an unset value reads 0.
            get { return _forceId ?? default(int); }
            set { _forceId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool forceIdSpecified
        {
            get { return this._forceId != null; }
            // Setting forceIdSpecified to false discards the stored id at once, and setting it
            // back to true does not restore the old id but stores 0.
            set { if (value == (this._forceId == null)) this._forceId = value ? this.forceId : (int?)null; }
        }
        private bool ShouldSerializeforceId() { return forceIdSpecified; }
        private void ResetforceId() { forceIdSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double x
        {
            // An unset coordinate reads 0.0, which cannot be told from a real origin value without
            // checking xSpecified.
            get { return _x ?? default(double); }
            set { _x = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool xSpecified
        {
            get { return this._x != null; }
            // Follows the same toggle rule as the other flags: switching on from unset stores 0.0,
            // and switching off stores null.
            set { if (value == (this._x == null)) this._x = value ? this.x : (double?)null; }
        }
        private bool ShouldSerializex() { return xSpecified; }
        private void Resetx() { xSpecified = false; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double y
        {
            get { return _y ?? default(double); }
            set { _y = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ySpecified
        {
            get { return this._y != null; }
            set { if (value == (this._y == null)) this._y = value ? this.y : (double?)null; }
        }
        private bool ShouldSerializey() { return ySpecified; }
        private void Resety() { ySpecified = false; }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hp
        {
            // hp follows the varint path, so a negative hp such as -5 takes ten bytes while 0 to
            // 127 take one; an unset hp and an assigned 0 both read 0.
            get { return _hp ?? default(int); }
            set { _hp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hpSpecified
        {
            get { return this._hp != null; }
            set { if (value == (this._hp == null)) this._hp = value ? this.hp : (int?)null; }
        }
        private bool ShouldSerializehp() { return hpSpecified; }
        private void Resethp() { hpSpecified = false; }

        /// <summary>
        /// Tags identify fields on the wire, not names or order; tag 10 follows hp's 8 here, and
        /// changing any tag number breaks reading by a peer that keeps the old one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"radian", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float radian
        {
            get { return _radian ?? default(float); }
            set { _radian = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool radianSpecified
        {
            get { return this._radian != null; }
            set { if (value == (this._radian == null)) this._radian = value ? this.radian : (float?)null; }
        }
        private bool ShouldSerializeradian() { return radianSpecified; }
        private void Resetradian() { radianSpecified = false; }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"radius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int radius
        {
            // radius reads 0 when unset, and unlike the float values it is an int, sent as a
            // varint.
            get { return _radius ?? default(int); }
            set { _radius = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool radiusSpecified
        {
            get { return this._radius != null; }
            set { if (value == (this._radius == null)) this._radius = value ? this.radius : (int?)null; }
        }
        private bool ShouldSerializeradius() { return radiusSpecified; }
        private void Resetradius() { radiusSpecified = false; }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            // level uses the same nullable storage and zero default as the other ints.
            get { return _level ?? default(int); }
            set { _level = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified
        {
            get { return this._level != null; }
            set { if (value == (this._level == null)) this._level = value ? this.level : (int?)null; }
        }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }

        /// <summary>
        /// Three weapon groups follow, each with an int radius, a float radian and a float damage,
        /// taking tags 13 to 21 in slot order, so weapon n uses tags 10 + 3n, 11 + 3n and 12 + 3n.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"weapon1Radius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int weapon1Radius
        {
            get { return _weapon1Radius ?? default(int); }
            set { _weapon1Radius = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool weapon1RadiusSpecified
        {
            get { return this._weapon1Radius != null; }
            // Each weapon value has its own presence flag, so a group can be partly set; clearing
            // weapon1RadiusSpecified leaves the radian and damage of slot 1 as they were.
            set { if (value == (this._weapon1Radius == null)) this._weapon1Radius = value ? this.weapon1Radius : (int?)null; }
        }
        private bool ShouldSerializeweapon1Radius() { return weapon1RadiusSpecified; }
        private void Resetweapon1Radius() { weapon1RadiusSpecified = false; }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"weapon1Radian", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float weapon1Radian
        {
            // This is a FixedSize float, sent as four bytes after its tag, so 1.5 costs the same
            // space as 0.
            get { return _weapon1Radian ?? default(float); }
            set { _weapon1Radian = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool weapon1RadianSpecified
        {
            get { return this._weapon1Radian != null; }
            set { if (value == (this._weapon1Radian == null)) this._weapon1Radian = value ? this.weapon1Radian : (float?)null; }
        }
        private bool ShouldSerializeweapon1Radian() { return weapon1RadianSpecified; }
        private void Resetweapon1Radian() { weapon1RadianSpecified = false; }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"weapon1Damage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float weapon1Damage
        {
            // An unset damage reads 0f, and only weapon1DamageSpecified shows whether 0f was sent
            // or the value was absent.
            get { return _weapon1Damage ?? default(float); }
            set { _weapon1Damage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool weapon1DamageSpecified
        {
            get { return this._weapon1Damage != null; }
            set { if (value == (this._weapon1Damage == null)) this._weapon1Damage = value ? this.weapon1Damage : (float?)null; }
        }
        private bool ShouldSerializeweapon1Damage() { return weapon1DamageSpecified; }
        private void Resetweapon1Damage() { weapon1DamageSpecified = false; }

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"weapon2Radius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int weapon2Radius
        {
            // Slot 2 mirrors slot 1, with tags 16 to 18 and the same split of an int radius with a
            // float radian and float damage.
            get { return _weapon2Radius ?? default(int); }
            set { _weapon2Radius = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool weapon2RadiusSpecified
        {
            get { return this._weapon2Radius != null; }
            set { if (value == (this._weapon2Radius == null)) this._weapon2Radius = value ? this.weapon2Radius : (int?)null; }
        }
        private bool ShouldSerializeweapon2Radius() { return weapon2RadiusSpecified; }
        private void Resetweapon2Radius() { weapon2RadiusSpecified = false; }

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"weapon2Radian", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float weapon2Radian
        {
            get { return _weapon2Radian ?? default(float); }
            set { _weapon2Radian = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool weapon2RadianSpecified
        {
            get { return this._weapon2Radian != null; }
            // Switching on an unset radian stores 0f, so turning the flag on never brings back a
            // value cleared earlier.
            set { if (value == (this._weapon2Radian == null)) this._weapon2Radian = value ? this.weapon2Radian : (float?)null; }
        }
        private bool ShouldSerializeweapon2Radian() { return weapon2RadianSpecified; }
        private void Resetweapon2Radian() { weapon2RadianSpecified = false; }

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"weapon2Damage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float weapon2Damage
        {
            get { return _weapon2Damage ?? default(float); }
            set { _weapon2Damage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool weapon2DamageSpecified
        {
            get { return this._weapon2Damage != null; }
            set { if (value == (this._weapon2Damage == null)) this._weapon2Damage = value ? this.weapon2Damage : (float?)null; }
        }
        /// <summary>
        /// Like every ShouldSerialize method here, this returns the presence flag, so only present
        /// values are written.
        /// </summary>
        private bool ShouldSerializeweapon2Damage() { return weapon2DamageSpecified; }
        private void Resetweapon2Damage() { weapon2DamageSpecified = false; }

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"weapon3Radius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int weapon3Radius
        {
            // Slot 3 takes tags 19 to 21 in the same radius, radian, damage order.
            get { return _weapon3Radius ?? default(int); }
            set { _weapon3Radius = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool weapon3RadiusSpecified
        {
            get { return this._weapon3Radius != null; }
            set { if (value == (this._weapon3Radius == null)) this._weapon3Radius = value ? this.weapon3Radius : (int?)null; }
        }
        private bool ShouldSerializeweapon3Radius() { return weapon3RadiusSpecified; }
        private void Resetweapon3Radius() { weapon3RadiusSpecified = false; }

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"weapon3Radian", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float weapon3Radian
        {
            get { return _weapon3Radian ?? default(float); }
            set { _weapon3Radian = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool weapon3RadianSpecified
        {
            get { return this._weapon3Radian != null; }
            set { if (value == (this._weapon3Radian == null)) this._weapon3Radian = value ? this.weapon3Radian : (float?)null; }
        }
        private bool ShouldSerializeweapon3Radian() { return weapon3RadianSpecified; }
        private void Resetweapon3Radian() { weapon3RadianSpecified = false; }

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"weapon3Damage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float weapon3Damage
        {
            get { return _weapon3Damage ?? default(float); }
            set { _weapon3Damage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool weapon3DamageSpecified
        {
            get { return this._weapon3Damage != null; }
            // Calling weapon3DamageSpecified = false twice is harmless, because the second call
            // sees the flag already off and does nothing.
            set { if (value == (this._weapon3Damage == null)) this._weapon3Damage = value ? this.weapon3Damage : (float?)null; }
        }
        private bool ShouldSerializeweapon3Damage() { return weapon3DamageSpecified; }
        private void Resetweapon3Damage() { weapon3DamageSpecified = false; }

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float exp
        {
            // exp under tag 22 is a float like the weapon values, so it is sent in fixed four-byte
            // form rather than as a varint.
            get { return _exp ?? default(float); }
            set { _exp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool expSpecified
        {
            get { return this._exp != null; }
            set { if (value == (this._exp == null)) this._exp = value ? this.exp : (float?)null; }
        }
        private bool ShouldSerializeexp() { return expSpecified; }
        /// <summary>
        /// Reset clears exp by turning its flag off, which sets the backing field to null, so the
        /// next read returns 0f.
        /// </summary>
        private void Resetexp() { expSpecified = false; }

        /// <summary>
        /// This explicit interface member serves the serializer: it passes the extension field by
        /// reference so the helper can create and store the object when createIfMissing is true,
        /// and otherwise returns the stored object, if any.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
