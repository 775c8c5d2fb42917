/// <summary>
/// A part of the game with a life cycle that follows the GameState (BaseGameModule).
/// </summary>
public interface IGameModule
{
    void Init();

    void Uninit();

    void OnGameStateChange(GameState oldState, GameState newState);
}
