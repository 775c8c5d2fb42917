/*
 * Connects the game modes to the lock-step session. Begin clears the quit flag, initializes
 * LockStepMain and requests to join a room for the current map. Each heroChange signal then fills
 * empty player slots from the room. Once the local player's slot is filled, Init seeds rn, starts
 * the session with WorldUpdate as the frame callback and creates the robots. Every Update sends
 * the latest joystick and button state as the player's input and pumps the session, switching to
 * the result state once the session has finished.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using peldevio.toywar;

public abstract class GameModeLockStep : GameModeBase
{
    /// <summary>
    /// Latest input sampled from the joystick and from the dash and chop buttons; it is sent on
    /// every Update.
    /// </summary>
    private FixedMath.Vector2F mMove = FixedMath.Vector2F.Zero;
    private bool mS0;
    private bool mS1;
    /// <summary>
    /// Twenty ids, 0 to 19, handed to the lock-step session in Init.
    /// </summary>
    private static readonly List<uint> mUIds;
    static GameModeLockStep()
    {
        List<uint> tmp = new List<uint>();
        tmp.Add(0u);
        tmp.Add(1u);
        tmp.Add(2u);
        tmp.Add(3u);
        tmp.Add(4u);
        tmp.Add(5u);
        tmp.Add(6u);
        tmp.Add(7u);
        tmp.Add(8u);
        tmp.Add(9u);
        tmp.Add(10u);
        tmp.Add(11u);
        tmp.Add(12u);
        tmp.Add(13u);
        tmp.Add(14u);
        tmp.Add(15u);
        tmp.Add(16u);
        tmp.Add(17u);
        tmp.Add(18u);
        tmp.Add(19u);
        mUIds = tmp;
    }

    public override void Begin()
    {
        base.Begin();

        LockStepMain.FORCE_QUIT = false;
        LockStepMain.instance.Init();

        Debug.Log("----------------------------------- reqMatch -----------------------------------");
        MainCSharp.instance.rpc.roomService.begin_join(Data.map);
    }
    public override void End()
    {
        // The voice room is left before base.End destroys the heroes.
        State_gaming sg = StateManager.Instance.getCurrentState () as State_gaming;
        if (sg != null) {
            sg.VoiceExitRoom (RoomModel.Instance.roomId.ToString ());
        }

        base.End();

        LockStepMain.instance.freeAllInputDel();
        LockStepMain.instance.Shutdown();

    }
    public override void Update()
    {
        base.Update();

        // Once the session has finished, the result state takes over and the session is not pumped
        // again this frame.
        if (LockStepMain.instance.Status == LockStepMain.eStatus.Finished)
        {
            StateManager.Instance.ChangeState("State_result");
            return;
        }

        if (player != null && LockStepMain.instance.Status == LockStepMain.eStatus.AllReady)
        {
            player.state.SendInput(mMove, mS0, mS1);
        }
        LockStepMain.instance.doUpdate();
    }
    public override void HandleSignal(peldevio.Signal signal)
    {
        if (signal == RoomModel.Instance.heroChange)
        {
            Debug.Log("heroChange");
            if(LockStepMain.instance.Status == LockStepMain.eStatus.Finished)
                return;
            // Slots whose battleObj is already set are skipped, so repeated signals do not
            // initialize a hero twice.
            for (int i = 0; i < mConfigs.battle.maxPlayer; i++)
            {
                HeroModel hero = RoomModel.Instance.heroes[i];
                if (hero == null)
                {
                    continue;
                }
                if (heroes[i].battleObj == null)
                {
                    Debug.Log("heroChange: " + hero._UserId + ", " + UserModel.instance.id);
                    heroes[i].Init(hero, this, null);
                    TrySetPlayer(heroes[i]);

                    // The local player's slot index becomes the id given to the session.
                    if (heroes[i].isPlayer)
                    {
                        Init(i);
                    }
                }
            }
        }
    }
    protected virtual void Init(int id)
    {
        Debug.Log(id + " isPlayer, roomId: " + RoomModel.Instance.roomId);
        rn = new RandomNum(RoomModel.Instance.seed);
        // Example: 60 from GetTimePerGames gives a GameWinTime of 900.
        uint GameWinTime = (uint)mConfigs.GetTimePerGames() * 15;
        LockStepMain.instance.initialize((uint)id, (uint)RoomModel.Instance.roomId, mUIds, GameWinTime, System.DateTime.Now);
        LockStepMain.instance.setCallback(WorldUpdate, null);
        LockStepMain.instance.doStart();

        CreateRobots(RoomModel.Instance);
        
        State_gaming sg = StateManager.Instance.getCurrentState () as State_gaming;
        if (sg != null) {
            sg.VoiceJoinRoom (RoomModel.Instance.roomId.ToString ());
        }
    }
    protected override void OnJoystickMove(MovingJoystick move)
    {
        // Only the joystick named MoveJoystick sets movement; its float axis is converted to
        // Fix32.
        if (move.joystickName.Equals("MoveJoystick"))
        {
            mMove.x = (FixedMath.Fix32)move.joystickAxis.x;
            mMove.y = (FixedMath.Fix32)move.joystickAxis.y;
        }
    }
    protected override void OnJoystickMoveEnd(MovingJoystick move)
    {
        if (move.joystickName.Equals("MoveJoystick"))
        {
            mMove = FixedMath.Vector2F.Zero;
        }
    }
    protected override void OnPressDash(bool isPress)
    {
        if (isPress)
        {
            mS0 = true;
        }
        else
        {
            mS0 = false;
        }
    }
    protected override void OnPressChop(bool isPress)
    {
        if (isPress)
        {
            mS1 = true;
        }
        else
        {
            mS1 = false;
        }
    }

    protected void CreateRobots(RoomModel room)
    {
        GameObject prefab = new GameObject("BehaviorManager");
        mBM = prefab.AddComponent<BehaviorDesigner.Runtime.BehaviorManager>();
        mBM.UpdateInterval = BehaviorDesigner.Runtime.UpdateIntervalType.Manual;
        // Robot i uses AI tree i and takes the hero slot given by its _uid; a _uid outside the
        // hero list is skipped.
        int robotNum = GetRobotNum(room);
        for (int i = 0; i < robotNum; i++)
        {
            if (room.robots[i]._uid < heroes.Count)
            {
                heroes[room.robots[i]._uid].Init(room.robots[i], this, mConfigs.battle.aiTree[i]);
                heroes[room.robots[i]._uid].ChangeState(ObjBehavior.EState.OnBattleStart);
            }
        }
    }
    /// <summary>
    /// Must return at most room.robots.Length and aiTree.Count, because CreateRobots indexes both
    /// up to this count.
    /// </summary>
    protected abstract int GetRobotNum(RoomModel room);
}
