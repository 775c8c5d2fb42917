namespace com.telnomex.threePerson.netbean
{
    using ProtoBuf;
    
    
    /// <summary>
    /// How the players were matched (LRequestMatchingAck.matching_type); the names and values are
    /// the client's own GameMatchType (SceneMng.cs), which starts at 1.
    /// </summary>
    [ProtoContract(Name="MatchingType")]
    public enum MatchingType
    {
        
        [ProtoEnum(Name="Normal")]
        Normal = 1,
        
        [ProtoEnum(Name="Sparing")]
        Sparing = 2,
        
        [ProtoEnum(Name="Optional")]
        Optional = 3,
    }
}
