/// <summary>
/// No-op init, uninit and state-change hooks for subclasses to override selectively.
/// </summary>
public class BaseGameModule : IGameModule
{
    public virtual void Init()
    {
    }
    public virtual void Uninit()
    {
    }
    public virtual void OnGameStateChange(GameState oldState, GameState newState)
    {
    }
}
