/*
 * Holds an attack message with two optional values: a long battleTime under Protocol Buffers tag 2
 * and an int targetId under tag 3. Each value sits in a nullable field, so an unset value is told
 * apart from zero. The property reads 0 when the value is unset, and the matching Specified flag
 * reports or toggles presence. The ShouldSerialize/Reset pair lets the serializer skip unset
 * values, and fields the class has no member for are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.telnomex.threePerson.netbean
{
    [global::ProtoBuf.ProtoContract(Name=@"BattleObjAttackNB")]
    [global::System.Serializable]
    public class BattleObjAttackNB : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means absent, and any assignment through battleTime, even 0, makes the value
        /// present so it is written.
        /// </summary>
        private long? _battleTime;
        private int? _targetId;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long battleTime
        {
            get { return _battleTime ?? default(long); }
            set { _battleTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool battleTimeSpecified
        {
            get { return this._battleTime != null; }
            // Acts only when the requested state differs from the current one: turning presence on
            // from unset stores the getter's 0, and turning it off sets null, so repeating a call
            // changes nothing.
            set { if (value == (this._battleTime == null)) this._battleTime = value ? this.battleTime : (long?)null; }
        }
        private bool ShouldSerializebattleTime() { return battleTimeSpecified; }
        private void ResetbattleTime() { battleTimeSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int targetId
        {
            get { return _targetId ?? default(int); }
            set { _targetId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool targetIdSpecified
        {
            get { return this._targetId != null; }
            set { if (value == (this._targetId == null)) this._targetId = value ? this.targetId : (int?)null; }
        }
        private bool ShouldSerializetargetId() { return targetIdSpecified; }
        private void ResettargetId() { targetIdSpecified = false; }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
