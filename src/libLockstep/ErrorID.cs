namespace libLockstep
{
    /// <summary>
    /// Errors reported through the OnError delegates of the center and relay connections.
    /// </summary>
    public enum ErrorID
    {
        ERR_NONE = 0,
        ERR_CENTER_GET_PING_TARGET_EMPTY,
        ERR_CENTER_GET_PING_TARGET_FAILED,
        ERR_CENTER_ACK_PING_REPORT_FAILED,
        ERR_CENTER_SELECT_RELAY_FAILED,
        ERR_RELAY_LOGIN_FAILED,
        ERR_RELAY_KICK,
    }
}
