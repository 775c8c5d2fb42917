namespace com.telnomex.threePerson.netbean
{
    using ProtoBuf;
    
    
    /// <summary>
    /// Kind of round a match is for (LRequestMatchingAck.tour_type); the names and order are the
    /// client's own GameMode (SceneMng.cs).
    /// </summary>
    [ProtoContract(Name="TourType")]
    public enum TourType
    {
        
        [ProtoEnum(Name="Normal")]
        Normal = 0,
        
        [ProtoEnum(Name="Sparing")]
        Sparing = 1,
        
        [ProtoEnum(Name="Optional")]
        Optional = 2,
    }
}
