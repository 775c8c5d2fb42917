/*
 * Waits a fixed or random span, drawn from the game's rn at start. It counts simulation time by
 * adding LockStepMain.FRAME_DELTA per tick instead of reading a clock.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskCategory("RobotActions")]
[TaskDescription("等待")]
public class Fix32Wait : ObjAction {
    public Fix32 waitTime;
    public bool isRandom;
    public Fix32 waitTimeMin;
    public Fix32 waitTimeMax;

    private Fix32 mWaitTime;
    private Fix32 mTime;

    public override void OnStart() {
        if (isRandom) {
            mWaitTime = mOB.game.rn.Range(waitTimeMin, waitTimeMax);
        } else {
            mWaitTime = waitTime;
        }
        mTime = Fix32.Zero;
    }

    public override TaskStatus OnUpdate() {
        // Strict comparison: with FRAME_DELTA 1 and a wait of 3, the first four ticks return
        // Running and the fifth succeeds.
        if (mTime > mWaitTime) {
            return TaskStatus.Success;
        }
        mTime += LockStepMain.FRAME_DELTA;
        return TaskStatus.Running;
    }
}
