/*
 * Holds a move message with an optional long startTime under tag 1 and an optional int dir under
 * tag 2. It uses nullable storage, a property that reads 0 when unset, a Specified flag, and a
 * ShouldSerialize/Reset pair that the serializer finds by name. Fields read from the wire that the
 * class has no member for are kept in the extension object for later writes.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.telnomex.threePerson.netbean
{
    [global::ProtoBuf.ProtoContract(Name=@"BattleObjMoveNB")]
    [global::System.Serializable]
    public class BattleObjMoveNB : global::ProtoBuf.IExtensible
    {
        private long? _startTime;
        private int? _dir;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long startTime
        {
            get { return _startTime ?? default(long); }
            set { _startTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool startTimeSpecified
        {
            get { return this._startTime != null; }
            set { if (value == (this._startTime == null)) this._startTime = value ? this.startTime : (long?)null; }
        }
        private bool ShouldSerializestartTime() { return startTimeSpecified; }
        private void ResetstartTime() { startTimeSpecified = false; }

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative dir such as -1 takes ten bytes on
        /// the wire, while 0 to 127 take one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dir
        {
            get { return _dir ?? default(int); }
            set { _dir = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dirSpecified
        {
            get { return this._dir != null; }
            set { if (value == (this._dir == null)) this._dir = value ? this.dir : (int?)null; }
        }
        /// <summary>
        /// These are found by their names through reflection, so renaming dir without renaming this
        /// pair breaks the match.
        /// </summary>
        private bool ShouldSerializedir() { return dirSpecified; }
        private void Resetdir() { dirSpecified = false; }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
