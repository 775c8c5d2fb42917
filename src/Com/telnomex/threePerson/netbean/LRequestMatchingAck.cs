/*
 * Defines the protobuf-net reply to a matching request: an error code, a tour type, a matching
 * type, an optional ramdomSeed, and two member lists of PlayerInfoMatching. The first three
 * members are required and held in plain fields, so they are always written, even when 0.
 * ramdomSeed uses the nullable-plus-Specified pattern and is sent only once assigned.
 */
namespace com.telnomex.threePerson.netbean
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using ProtoBuf;
    
    
    [Serializable()]
    [ProtoContract(Name="LRequestMatchingAck")]
    public class LRequestMatchingAck : IExtensible
    {
        
        /// <summary>
        /// Plain int rather than nullable, so there is no unset state; a newly built message
        /// carries 0 until assigned.
        /// </summary>
        private int _error;
        
        private TourType _tour_type;
        
        private MatchingType _matching_type;
        
        private System.Nullable<int> _ramdomSeed;
        
        private readonly List<PlayerInfoMatching> _membersA = new List<PlayerInfoMatching>();
        
        private readonly List<PlayerInfoMatching> _membersB = new List<PlayerInfoMatching>();
        
        private IExtension extensionObject;
        
        [ProtoMember(1, IsRequired=true, Name="error", DataFormat=DataFormat.TwosComplement)]
        public int error
        {
            get
            {
                return this._error;
            }
            set
            {
                this._error = value;
            }
        }
        
        /// <summary>
        /// The enum is written as its underlying integer, so both sides must agree on TourType's
        /// numeric values.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="tour_type", DataFormat=DataFormat.TwosComplement)]
        public TourType tour_type
        {
            get
            {
                return this._tour_type;
            }
            set
            {
                this._tour_type = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="matching_type", DataFormat=DataFormat.TwosComplement)]
        public MatchingType matching_type
        {
            get
            {
                return this._matching_type;
            }
            set
            {
                this._matching_type = value;
            }
        }
        
        /// <summary>
        /// Optional: unlike the three required fields above, absence here is kept apart from 0 and
        /// can be checked through ramdomSeedSpecified.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="ramdomSeed", DataFormat=DataFormat.TwosComplement)]
        public int ramdomSeed
        {
            get
            {
                return ((int)(this._ramdomSeed ?? default(int)));
            }
            set
            {
                this._ramdomSeed = value;
            }
        }
        
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public bool ramdomSeedSpecified
        {
            get
            {
                return (this._ramdomSeed != null);
            }
            set
            {
                if ((value == (this._ramdomSeed == null)))
                {
                    // Setting ramdomSeedSpecified to true on an unset message stores 0; setting it
                    // to false drops any stored seed.
                    this._ramdomSeed = (value ? this.ramdomSeed : ((int?)(null)));
                }
            }
        }
        
        private bool ShouldSerializeramdomSeed()
        {
            return this.ramdomSeedSpecified;
        }
        
        private void ResetramdomSeed()
        {
            this.ramdomSeedSpecified = false;
        }
        
        /// <summary>
        /// membersA and membersB are separate repeated fields under tags 5 and 6; each is read by
        /// appending nested messages in wire order.
        /// </summary>
        [ProtoMember(5, Name="membersA", DataFormat=DataFormat.Default)]
        public List<PlayerInfoMatching> membersA
        {
            get
            {
                return this._membersA;
            }
        }
        
        [ProtoMember(6, Name="membersB", DataFormat=DataFormat.Default)]
        public List<PlayerInfoMatching> membersB
        {
            get
            {
                return this._membersB;
            }
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
