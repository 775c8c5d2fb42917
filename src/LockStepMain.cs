using System;
using System.Collections.Generic;
using UnityEngine;
using FixedMath;
using libLockstep;
using cs_relay;
using peldevio.toywar;

/// <summary>
/// Game-side driver of the lockstep relay client: one libLockstep.LockstepSDK per match. Main
/// thread only (GameModeLockStep calls it from State_gaming's update); the SDK's socket, ping and
/// relay-request threads never call back into it, they only log through Debug.Log. Each doUpdate
/// pumps the SDK and steps the frames that arrived, in order, through the WorldUpdate callback.
/// </summary>
public class LockStepMain
{
    public enum eStatus
    {
        None,
        Connecting,
        AllReady,
        Finished,
    }

    public static LockStepMain instance = new LockStepMain();
    /// <summary>One frame of simulated time: 1 / Config.FRAME_RATE seconds.</summary>
    public static readonly Fix32 FRAME_DELTA = Fix32.One / Fix32.FromInt(Config.FRAME_RATE);
    /// <summary>Set by the modes to end the match; the next doUpdate logs out and finishes.</summary>
    public static bool FORCE_QUIT;
    /// <summary>True only while doUpdate steps the extra frames that catch up with the relay.</summary>
    public static bool inImmCatchUpMode;
    /// <summary>doUpdate calls per second, frames stepped per second, and buffered frames in ms.</summary>
    public static myFps mMyFps = new myFps();
    public static myFps mMyFps2 = new myFps();
    public static myFps mMyFps3 = new myFps();

    private LockstepSDK mSDK;
    private eStatus mStatus;
    private int mFrameIndex;
    private uint mSeat;
    private uint mRoom;
    private List<uint> mUIds;
    private uint mWinTime;
    private DateTime mStartTime;
    private bool mLocal;
    private byte[] mLastInput;
    private int mLocalFrames;
    private Action<Fix32, ioGameSimpleCommand[]> mWorldUpdate;
    private Action<Fix32, ioGameSimpleCommand[]> mOtherUpdate;
    private List<Action<ioGameSimpleCommand[]>> mInputDels = new List<Action<ioGameSimpleCommand[]>>();

    public eStatus Status
    {
        get { return mStatus; }
    }

    /// <summary>Number of the frame being or last stepped.</summary>
    public int FrameIndex
    {
        get { return mFrameIndex; }
    }

    /// <summary>Seconds since the room started, from the relay's clock; 0 before its first echo.</summary>
    public double GameElapsedTime
    {
        get
        {
            if (mLocal)
            {
                return (DateTime.Now - mStartTime).TotalSeconds;
            }
            return mSDK == null ? 0 : mSDK.GameElapsedTime;
        }
    }

    /// <summary>
    /// Before a room join: ends any earlier session and forgets its callbacks and input listeners.
    /// </summary>
    public void Init()
    {
        Shutdown();
        mWorldUpdate = null;
        mOtherUpdate = null;
        mInputDels.Clear();
        mFrameIndex = 0;
        mLastInput = null;
        mLocalFrames = 0;
        mStatus = eStatus.None;
        inImmCatchUpMode = false;
    }

    /// <summary>
    /// Takes the match: own seat, room, one user id per seat and the match length (1/15 s units).
    /// The relay's center address comes from the settings (Data.Battle_Ip/Battle_Port).
    /// </summary>
    public void initialize(uint seat, uint room, List<uint> uids, uint winTime, DateTime start)
    {
        mSeat = seat;
        mRoom = room;
        mUIds = uids;
        mWinTime = winTime;
        mStartTime = start;
        mLocal = MainCSharp.instance != null && MainCSharp.instance.dontUseLockstepSvr;
        if (mLocal)
        {
            return;
        }
        Config.CENTER_SERVER_IP = Data.Battle_Ip;
        Config.CENTER_SERVER_PORT = Data.Battle_Port;
        // One folder per seat for the frame buffer and the reconnect snapshot.
        mSDK = new LockstepSDK(Application.persistentDataPath + "/lockstep/" + seat + "/");
        mSDK.Logger.Output = Debug.Log;
    }

    public void setCallback(Action<Fix32, ioGameSimpleCommand[]> worldUpdate, Action<Fix32, ioGameSimpleCommand[]> other)
    {
        mWorldUpdate = worldUpdate;
        mOtherUpdate = other;
    }

    public void doStart()
    {
        if (mLocal)
        {
            mStatus = eStatus.AllReady;
            return;
        }
        if (mSDK == null)
        {
            return;
        }
        mSDK.Start(mRoom, (byte)mSeat, mUIds, false);
        mStatus = eStatus.Connecting;
    }

    /// <summary>
    /// Pumps the connection, then steps the next frame and, while the buffer holds more than it
    /// should, the frames behind it (catch-up mode).
    /// </summary>
    public void doUpdate()
    {
        mMyFps.doUpdate();
        if (mStatus == eStatus.None || mStatus == eStatus.Finished)
        {
            return;
        }
        if (mLocal)
        {
            if (FORCE_QUIT)
            {
                mStatus = eStatus.Finished;
                return;
            }
            CSFrame local = new CSFrame();
            local.dwFrameNo = (uint)mLocalFrames++;
            local.bInputCount = (byte)mUIds.Count;
            local.astInput = new CSInput[mUIds.Count];
            for (int i = 0; i < mUIds.Count; i++)
            {
                local.astInput[i] = new CSInput();
                if (i == mSeat && mLastInput != null)
                {
                    local.astInput[i].bByteCount = (byte)mLastInput.Length;
                    local.astInput[i].szByte = mLastInput;
                }
            }
            Step(local);
            mMyFps2.doUpdate2(mFrameIndex);
            return;
        }

        mSDK.Update(Time.deltaTime);
        if (FORCE_QUIT)
        {
            mSDK.Logout();
            mStatus = eStatus.Finished;
            return;
        }
        CSFrame frame = mSDK.UpdateLockstep();
        if (frame != null)
        {
            Step(frame);
        }
        inImmCatchUpMode = true;
        while (frame != null && mStatus != eStatus.Finished && mSDK.StockSize > mSDK.StockSizeRecommend)
        {
            frame = mSDK.UpdateLockstep();
            if (frame != null)
            {
                Step(frame);
            }
        }
        inImmCatchUpMode = false;
        UpdateStatus();
        mMyFps2.doUpdate2(mFrameIndex);
        mMyFps3.doUpdate3(mSDK.StockSize * 1000f / Config.FRAME_RATE);
    }

    /// <summary>
    /// The local input (ioGameSimpleCommand.Serialize); the relay takes it only once logged in.
    /// </summary>
    public void sendInput(byte[] bytes)
    {
        if (mLocal)
        {
            mLastInput = bytes;
            return;
        }
        if (mSDK != null)
        {
            mSDK.SendInput(bytes);
        }
    }

    /// <summary>Seconds since the start given to initialize, on the local clock.</summary>
    public Fix32 getLocalTime()
    {
        return (Fix32)(DateTime.Now - mStartTime).TotalSeconds;
    }

    /// <summary>The hero receives every stepped frame's commands, before the world update.</summary>
    public void debugregistInput(ObjBehavior ob)
    {
        mInputDels.Add(ob.onInputRec);
    }

    public void freeAllInputDel()
    {
        mInputDels.Clear();
    }

    /// <summary>Logs out of the relay (the logout gets up to 100 ms to go out) and closes the SDK.</summary>
    public void Shutdown()
    {
        if (mSDK != null)
        {
            mSDK.Logout();
            mSDK.Stop();
            mSDK = null;
        }
        mLocal = false;
        inImmCatchUpMode = false;
        mStatus = eStatus.Finished;
    }

    private void Step(CSFrame frame)
    {
        mFrameIndex = (int)frame.dwFrameNo;
        ioGameSimpleCommand[] cmds = new ioGameSimpleCommand[frame.bInputCount];
        for (int i = 0; i < cmds.Length; i++)
        {
            cmds[i] = new ioGameSimpleCommand();
            CSInput input = frame.astInput[i];
            if (input != null && input.bByteCount >= 3)
            {
                cmds[i].DeSerialize(input.szByte);
            }
        }
        for (int i = 0; i < mInputDels.Count; i++)
        {
            mInputDels[i](cmds);
        }
        if (mWorldUpdate != null)
        {
            mWorldUpdate(FRAME_DELTA, cmds);
        }
        if (mOtherUpdate != null)
        {
            mOtherUpdate(FRAME_DELTA, cmds);
        }
        // winTime is in 1/15 s: the match ends with FightMainView's countdown.
        if (mWinTime > 0 && mFrameIndex >= (long)mWinTime * Config.FRAME_RATE / 15)
        {
            mStatus = eStatus.Finished;
        }
    }

    private void UpdateStatus()
    {
        if (mStatus == eStatus.Finished)
        {
            return;
        }
        switch (mSDK.Status)
        {
            case LockstepSDK.eStatus.Connecting:
                mStatus = eStatus.Connecting;
                break;
            case LockstepSDK.eStatus.LoggedIn:
            case LockstepSDK.eStatus.Running:
                mStatus = eStatus.AllReady;
                break;
            case LockstepSDK.eStatus.Finished:
                mStatus = eStatus.Finished;
                break;
            case LockstepSDK.eStatus.Error:
                Debug.LogError("lockstep error: " + mSDK.LastError + " (" + mSDK.LastErrorParam + ")");
                mStatus = eStatus.Finished;
                break;
        }
    }
}
