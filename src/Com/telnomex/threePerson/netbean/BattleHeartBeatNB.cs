/*
 * Defines a protobuf-net message for a periodic battle update. It holds a start time, row and
 * column, starSum, a list of star times, a frame rate, a current frame id, and two lists of nested
 * player and object update messages. Each optional scalar is kept in a nullable field, so "never
 * set" is kept apart from 0. The ...Specified properties and the private ShouldSerialize/Reset
 * methods, which protobuf-net finds by name, decide whether that scalar is written. The lists are
 * get-only and filled in place when a message is read, and fields with unknown tags are kept
 * through IExtensible.
 */
namespace com.telnomex.threePerson.netbean
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using ProtoBuf;
    
    
    /// <summary>
    /// 实时刷新数据
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="BattleHeartBeatNB")]
    public class BattleHeartBeatNB : IExtensible
    {
        
        /// <summary>
        /// Null means the field was never set or was cleared; the getter then reports 0 and the
        /// value is left off the wire.
        /// </summary>
        private System.Nullable<long> _startSystemTime;
        
        private System.Nullable<int> _row;
        
        private System.Nullable<int> _column;
        
        private System.Nullable<int> _starSum;
        
        /// <summary>
        /// Get-only and readonly: deserialization adds received items to this list, so callers fill
        /// or clear it rather than replace it; an empty list writes nothing.
        /// </summary>
        private readonly List<long> _starLastGetTime = new List<long>();
        
        private System.Nullable<int> _frameRate;
        
        private System.Nullable<long> _currentFrameID;
        
        private readonly List<BattlePlayerNB> _playersUpdate = new List<BattlePlayerNB>();
        
        private readonly List<BattleObjNB> _objsUpdate = new List<BattleObjNB>();
        
        /// <summary>
        /// Holds wire fields with tags this class does not declare; it is created and reused
        /// through Extensible.GetExtensionObject at the end of the class.
        /// </summary>
        private IExtension extensionObject;
        
        /// <summary>
        /// Tag 1 is this field's identity on the wire; tags, not names or declaration order, must
        /// match the peer's schema, e.g. starSum further down uses tag 9.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="startSystemTime", DataFormat=DataFormat.TwosComplement)]
        public long startSystemTime
        {
            get
            {
                // An unset field reads as 0, so use startSystemTimeSpecified to tell an unset
                // value from a real 0.
                return ((long)(this._startSystemTime ?? default(long)));
            }
            set
            {
                // Any assignment, even of 0, marks the field as present, and it will be
                // serialized.
                this._startSystemTime = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of XML output and Browsable(false) hides it from property
        /// grids; it only reports or clears whether the backing value is present.
        /// </summary>
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool startSystemTimeSpecified
        {
            get
            {
                return (this._startSystemTime != null);
            }
            set
            {
                // Acts only when the request changes presence. Setting true on an unset field
                // stores the getter's current value, 0; setting false on a set field clears it;
                // setting true on a set field keeps its value. E.g. startSystemTimeSpecified =
                // true on a fresh message makes startSystemTime an explicit 0 that gets sent.
                if ((value == (this._startSystemTime == null)))
                {
                    this._startSystemTime = (value ? this.startSystemTime : ((long?)(null)));
                }
            }
        }
        
        /// <summary>
        /// protobuf-net calls this by its name pattern before writing tag 1; returning false skips
        /// the field.
        /// </summary>
        private bool ShouldSerializestartSystemTime()
        {
            return this.startSystemTimeSpecified;
        }
        
        /// <summary>
        /// Called by protobuf-net by name to put the member back to its unset state.
        /// </summary>
        private void ResetstartSystemTime()
        {
            this.startSystemTimeSpecified = false;
        }
        
        [ProtoMember(2, IsRequired=false, Name="row", DataFormat=DataFormat.TwosComplement)]
        public int row
        {
            get
            {
                return ((int)(this._row ?? default(int)));
            }
            set
            {
                this._row = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool rowSpecified
        {
            get
            {
                return (this._row != null);
            }
            set
            {
                if ((value == (this._row == null)))
                {
                    this._row = (value ? this.row : ((int?)(null)));
                }
            }
        }
        
        private bool ShouldSerializerow()
        {
            return this.rowSpecified;
        }
        
        private void Resetrow()
        {
            this.rowSpecified = false;
        }
        
        [ProtoMember(3, IsRequired=false, Name="column", DataFormat=DataFormat.TwosComplement)]
        public int column
        {
            get
            {
                return ((int)(this._column ?? default(int)));
            }
            set
            {
                this._column = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool columnSpecified
        {
            get
            {
                return (this._column != null);
            }
            set
            {
                if ((value == (this._column == null)))
                {
                    this._column = (value ? this.column : ((int?)(null)));
                }
            }
        }
        
        private bool ShouldSerializecolumn()
        {
            return this.columnSpecified;
        }
        
        private void Resetcolumn()
        {
            this.columnSpecified = false;
        }
        
        /// <summary>
        /// Tag 9 sits between tags 3 and 4 here only by position; frameRate and currentFrameID
        /// further down use tags 4 and 5, so keep tag numbers, not member positions, when editing.
        /// </summary>
        [ProtoMember(9, IsRequired=false, Name="starSum", DataFormat=DataFormat.TwosComplement)]
        public int starSum
        {
            get
            {
                return ((int)(this._starSum ?? default(int)));
            }
            set
            {
                this._starSum = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool starSumSpecified
        {
            get
            {
                return (this._starSum != null);
            }
            set
            {
                if ((value == (this._starSum == null)))
                {
                    this._starSum = (value ? this.starSum : ((int?)(null)));
                }
            }
        }
        
        private bool ShouldSerializestarSum()
        {
            return this.starSumSpecified;
        }
        
        private void ResetstarSum()
        {
            this.starSumSpecified = false;
        }
        
        /// <summary>
        /// No IsRequired or Specified pair: a repeated field's presence is its item count.
        /// TwosComplement writes each long as a plain varint, so a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(10, Name="starLastGetTime", DataFormat=DataFormat.TwosComplement)]
        public List<long> starLastGetTime
        {
            get
            {
                return this._starLastGetTime;
            }
        }
        
        [ProtoMember(4, IsRequired=false, Name="frameRate", DataFormat=DataFormat.TwosComplement)]
        public int frameRate
        {
            get
            {
                return ((int)(this._frameRate ?? default(int)));
            }
            set
            {
                this._frameRate = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool frameRateSpecified
        {
            get
            {
                return (this._frameRate != null);
            }
            set
            {
                if ((value == (this._frameRate == null)))
                {
                    this._frameRate = (value ? this.frameRate : ((int?)(null)));
                }
            }
        }
        
        private bool ShouldSerializeframeRate()
        {
            return this.frameRateSpecified;
        }
        
        private void ResetframeRate()
        {
            this.frameRateSpecified = false;
        }
        
        [ProtoMember(5, IsRequired=false, Name="currentFrameID", DataFormat=DataFormat.TwosComplement)]
        public long currentFrameID
        {
            get
            {
                return ((long)(this._currentFrameID ?? default(long)));
            }
            set
            {
                this._currentFrameID = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool currentFrameIDSpecified
        {
            get
            {
                return (this._currentFrameID != null);
            }
            set
            {
                if ((value == (this._currentFrameID == null)))
                {
                    this._currentFrameID = (value ? this.currentFrameID : ((long?)(null)));
                }
            }
        }
        
        private bool ShouldSerializecurrentFrameID()
        {
            return this.currentFrameIDSpecified;
        }
        
        private void ResetcurrentFrameID()
        {
            this.currentFrameIDSpecified = false;
        }
        
        /// <summary>
        /// Each BattlePlayerNB is written under tag 6 as a nested, length-prefixed message; when
        /// reading, items are appended in arrival order.
        /// </summary>
        [ProtoMember(6, Name="playersUpdate", DataFormat=DataFormat.Default)]
        public List<BattlePlayerNB> playersUpdate
        {
            get
            {
                return this._playersUpdate;
            }
        }
        
        [ProtoMember(7, Name="objsUpdate", DataFormat=DataFormat.Default)]
        public List<BattleObjNB> objsUpdate
        {
            get
            {
                return this._objsUpdate;
            }
        }
        
        /// <summary>
        /// Gives protobuf-net a place for fields with undeclared tags, created lazily when
        /// createIfMissing is true, so those fields survive a read followed by a re-write.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
