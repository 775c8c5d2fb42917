/// <summary>
/// A message handler registered with GameMessageManager.
/// </summary>
public delegate void GameMessageFunc(GameMessage msg);
