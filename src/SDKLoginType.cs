/// <summary>
/// The SDK's sign-in kinds. The names are lower-case because their ToString() is what goes to
/// the SDK and on to the game server as the login type.
/// </summary>
public enum SDKLoginType
{
    guest,
    facebook
}
