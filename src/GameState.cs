/// <summary>
/// Stage of a battle (GameManager).
/// </summary>
public enum GameState
{
    Game_None,
    Game_Playing,
    Game_Over,
}
