/// <summary>
/// The handler table a message is looked up in; GameMessageManager keeps four tables.
/// </summary>
public enum GameMessageType
{
    Client = 0,
    Server = 1,
}
