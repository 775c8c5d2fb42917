/// <summary>
/// Messages of the GameMessageType.Server table.
/// </summary>
public enum ServerMsg
{
}
