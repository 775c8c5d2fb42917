/*
 * Holds the single current game mode. Init creates it from the creator at the mode's integer index
 * (0 for GameModeChaotic, 1 for GameModeBR) and then calls Begin. Update and Release forward to
 * that mode.
 */
using UnityEngine;

public class GameModeMgr : ACSingleton<GameModeMgr>
{
    private IGameMode mGameMode;

    private IGameModeCreator[] mCreators = new IGameModeCreator[]{
        new GameModeChaotic.Creator(),
        new GameModeBR.Creator()
    };

    public IGameMode game { get { return mGameMode; } }
    public IGameMode Init(EGameMode mode)
    {
        mGameMode = mCreators[(int)mode].Create();
        mGameMode.Begin();
        return mGameMode;
    }

    public void Update()
    {
        mGameMode.Update();
    }
    public void Release()
    {
        mGameMode.End();
    }
}
