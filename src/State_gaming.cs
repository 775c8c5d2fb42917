/*
 * Drives one game session. OnEnter starts the state, registers for the scene-complete message,
 * switches to the stage scene chosen by Data.map, parses that map's config and initialises the
 * room model. When the scene finishes loading, OnSceneComplete preloads the map and creates the
 * game mode for Data.mode. From then on, signals and per-frame updates go to that mode. OnExit
 * sends the session length in minutes as an analytics event, ends the mode, unregisters the
 * message and uninitialises the map. The voice methods join or leave a voice room, and voiceOk
 * gates the mic and speaker toggling.
 */
using Com.Game.Data;
using Com.Game.Manager;
using Com.Game.Message;
using Com.Game.Module;
using Com.Game.Utils;
using SolvaLio;
using gcloud_voice;
using net.telnomex.app.rpc;
using peldevio;
using peldevio.toywar;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The constructor writes the static _instance, so instance returns the most recently constructed
/// object.
/// </summary>
public class State_gaming : StateBase
{
    public enum StateBase_Func_gaming
    {
        OnConnected_master = 20000,
        OnDisconnected_master = 20001,
        OnConnected_game = 20002,
        OnDisconnected_game = 20003
    }

    public static State_gaming _instance;

    public CameraControl cameraControl;

    private Action hint;

    private Action<Vector3> input;

    private IGameMode mGame;

    public float m_StartDelay = 0.7f;

    public float m_EndDelay = 3f;

    /// <summary>
    /// Real time in seconds captured by doStart; OnExit subtracts it to get the session length.
    /// </summary>
    private float timeduring;

    private bool inited;

    /// <summary>
    /// Set only by the join-room completion callback; while false, OpenVoice returns without
    /// touching mic or speaker.
    /// </summary>
    private bool voiceOk;

    /// <summary>
    /// Static, so one delegate object is built once and reused by every VoiceExitRoom call on any
    /// instance.
    /// </summary>
    private static IGCloudVoice.QuitRoomCompleteHandler quitRoomHandler;

    /// <summary>
    /// Static table that the constructor fills with four fixed entries keyed 0 to 3.
    /// </summary>
    private static Dictionary<int, int> directionInputs = new Dictionary<int, int>();

    public static State_gaming instance
    {
        get
        {
            return State_gaming._instance;
        }
    }

    public State_gaming() : base("State_gaming")
    {
        Debug.Log("state_gaming ok..");
        State_gaming._instance = this;
        State_gaming.directionInputs[0] = -2;
        State_gaming.directionInputs[1] = 1;
        State_gaming.directionInputs[2] = 2;
        State_gaming.directionInputs[3] = -1;
    }

    /// <summary>
    /// Places a 2D coordinate on the XZ plane scaled by 10, with Y at 0; for example (1.5, 2)
    /// becomes (15, 0, 20).
    /// </summary>
    public Vector3 toPixel(float x, float y)
    {
        return new Vector3(x * 10f, 0, y * 10f);
    }

    protected override void doStart()
    {
        base.doStart();
        this.bind(RoomModel.Instance.heroChange, false);
        new MapManager();
        // Pairs with doUninit in OnExit.
        Singleton<MapManager>.instance.doInit();
        this.timeduring = Time.realtimeSinceStartup;
        // The bounds check keeps an out-of-range role index from throwing; the hero-selection
        // event is sent only when the index maps to a shop item that has item data.
        if (Data.RoleIndex < Data.shopitems.Length)
        {
            string key = Data.shopitems[Data.RoleIndex];
            SysGameItemsVo gameItemData = BaseDataMgr.instance.GetGameItemData(key);
            if (gameItemData != null)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("SelectHeroName", gameItemData.name);
                TalkingDataGA.OnEvent("State_Main_HeroSelect", dictionary);
            }
        }
    }

    public override void handleSignals(Signal[] dirties)
    {
        Signal[] array = dirties;
        for (int i = 0; i < array.Length; i++)
        {
            Signal sig = array[i];
            // Signals are forwarded in array order to the mode that OnSceneComplete must already
            // have created.
            this.mGame.HandleSignal(sig);
        }
    }

    public void OnSceneComplete(GameMessage msg)
    {
        // Runs on the OnEnterGameComplete message; the map is preloaded before the mode for
        // Data.mode is created.
        Singleton<MapManager>.instance.preLoad();
        this.mGame = ACSingleton<GameModeMgr>.instance.Init(Data.mode);
    }

    public override void OnEnter()
    {
        this.doStart();
        // The handler is registered before the scene change is requested, so it is in place when
        // the completion message arrives.
        GameMessageManager.RegistMessage(ClientMsg.OnEnterGameComplete, new GameMessageFunc(this.OnSceneComplete));
        SceneManager.Instance.ChangeScene(SceneIndex.Stage_1 + Data.map, false);
        // The config id is Data.map minus 4 and is passed as a string; for example, map 5 parses
        // "1" and map 7 parses "3".
        int id = Data.map - 5 + 1;
        ConfigManager.instance.configs.parse(id + "");
        RoomModel.Instance.Init();
    }

    public override void OnExit()
    {
        Debug.Log("OnExit");
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        float num = Time.realtimeSinceStartup - this.timeduring;
        // Elapsed seconds divided by 60 give minutes; 90 seconds is reported as 1.5.
        dictionary.Add("time", num / 60f);
        TalkingDataGA.OnEvent("State_GameOver", dictionary);
        this.doDestroy();
        // mGame stays null if the scene never completed, so End is called only on a mode that was
        // actually created.
        if (this.mGame != null)
        {
            this.mGame.End();
        }
        this.mGame = null;
        GameMessageManager.UnRegistMessage(ClientMsg.OnEnterGameComplete, new GameMessageFunc(this.OnSceneComplete));
        Singleton<MapManager>.instance.doUninit();
    }

    public override void OnUpdate(long delta = 0L)
    {
        base.OnUpdate(delta);
        // Releasing J jumps straight to the result state.
        if (Input.GetKeyUp(KeyCode.J))
        {
            Debug.Log(1);
            StateManager.Instance.ChangeState("State_result");
        }
        if (this.mGame != null)
        {
            this.mGame.Update();
        }
    }

    public void OnBattleVictory(GameMessage msg)
    {
    }

    public void OpenVoice(bool open)
    {
        // Mic and speaker are switched together, and only after a join has reported success.
        if (!this.voiceOk)
        {
            return;
        }
        if (open)
        {
            GCloudVoice.GetEngine().OpenMic();
            GCloudVoice.GetEngine().OpenSpeaker();
            return;
        }
        GCloudVoice.GetEngine().CloseMic();
        GCloudVoice.GetEngine().CloseSpeaker();
    }

    public void VoiceJoinRoom(string roomid)
    {
        GCloudVoice.GetEngine().JoinTeamRoom(roomid, 15000);
        // Success sets voiceOk and any other completion code clears it and logs the code, so
        // OpenVoice follows the latest join result.
        GCloudVoice.GetEngine().OnJoinRoomComplete += delegate (IGCloudVoice.GCloudVoiceCompleteCode code, string roomName, int memberID)
        {
            if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_JOINROOM_SUCC)
            {
                this.voiceOk = true;
                return;
            }
            this.voiceOk = false;
            Debug.LogError("语音加入房间失败：" + code);
        };
    }

    public void VoiceExitRoom(string roomid)
    {
        GCloudVoice.GetEngine().QuitRoom(roomid, 15000);
        IGCloudVoice voiceEngine = GCloudVoice.GetEngine();
        // The handler is built lazily into the static field and then subscribed; its only effect
        // is logging a non-success quit code.
        if (State_gaming.quitRoomHandler == null)
        {
            State_gaming.quitRoomHandler = new IGCloudVoice.QuitRoomCompleteHandler(delegate (IGCloudVoice.GCloudVoiceCompleteCode code, string roomName, int memberID)
            {
                if (code != IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_QUITROOM_SUCC)
                {
                    Debug.LogError("语音加入房间失败：" + code);
                }
            });
        }
        voiceEngine.OnQuitRoomComplete += State_gaming.quitRoomHandler;
    }
}
