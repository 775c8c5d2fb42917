/// <summary>
/// Makes one kind of game mode; GameModeMgr keeps one creator per EGameMode.
/// </summary>
public interface IGameModeCreator
{
    IGameMode Create();
}
