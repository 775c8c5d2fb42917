/// <summary>
/// Holds one global log-type setting, which starts as None.
/// </summary>
class Define
{
    public enum SDKLogType
    {
        File, Screen, None
    };

    public static SDKLogType SDK_LOG_TYPE = SDKLogType.None;
}
