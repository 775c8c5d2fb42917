using UnityEngine;

/// <summary>
/// Starts the battle once its scene is loaded (SceneLoader_gaming.SetManager): StartGame sends
/// ClientMsg.OnEnterGameComplete at once, so State_gaming.OnSceneComplete creates the game mode
/// before the battle windows open. Keeps the GameState.
/// </summary>
public class GameManager
{
    private static GameManager m_instance;

    private GameState mState = GameState.Game_None;

    public static GameManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GameManager();
            }
            return m_instance;
        }
    }

    public static void SetGameState(GameState state)
    {
        GameManager manager = Instance;
        Debug.Log("GameManager: " + manager.mState + " -> " + state);
        manager.mState = state;
    }

    public void StartGame()
    {
        SetGameState(GameState.Game_Playing);
        GameMessageManager.ExecuteMsg(ClientMsg.OnEnterGameComplete, null);
    }
}
