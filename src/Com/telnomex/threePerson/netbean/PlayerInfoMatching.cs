/*
 * Defines the protobuf-net message for one player entry after matching, the item type of
 * LRequestMatchingAck's member lists. uid, name and level are required. confId is optional and
 * tracked through a nullable field with a Specified flag.
 */
namespace com.telnomex.threePerson.netbean
{
    using System;
    using System.Xml.Serialization;
    using ProtoBuf;
    
    
    /// <summary>
    /// 匹配后players信息
    /// </summary>
    [Serializable()]
    [ProtoContract(Name="PlayerInfoMatching")]
    public class PlayerInfoMatching : IExtensible
    {
        
        /// <summary>
        /// Required string with no Specified flag, so the class itself does not track whether it
        /// was assigned.
        /// </summary>
        private string _uid;
        
        private string _name;
        
        private uint _level;
        
        private System.Nullable<int> _confId;
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="uid", DataFormat=DataFormat.Default)]
        public string uid
        {
            get
            {
                return this._uid;
            }
            set
            {
                this._uid = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="name", DataFormat=DataFormat.Default)]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        
        /// <summary>
        /// A uint with TwosComplement is sent as an unsigned varint, so levels below 128 take a
        /// single byte.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="level", DataFormat=DataFormat.TwosComplement)]
        public uint level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }
        
        [ProtoMember(4, IsRequired=false, Name="confId", DataFormat=DataFormat.TwosComplement)]
        public int confId
        {
            get
            {
                // An unset confId reads as 0; check confIdSpecified before treating 0 as a real
                // id.
                return ((int)(this._confId ?? default(int)));
            }
            set
            {
                this._confId = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool confIdSpecified
        {
            get
            {
                return (this._confId != null);
            }
            set
            {
                if ((value == (this._confId == null)))
                {
                    this._confId = (value ? this.confId : ((int?)(null)));
                }
            }
        }
        
        /// <summary>
        /// protobuf-net finds this method by its name; returning false leaves tag 4 out of the
        /// output.
        /// </summary>
        private bool ShouldSerializeconfId()
        {
            return this.confIdSpecified;
        }
        
        private void ResetconfId()
        {
            this.confIdSpecified = false;
        }
        
        /// <summary>
        /// Keeps fields with unknown tags, so a message read into this type and written again still
        /// carries them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
