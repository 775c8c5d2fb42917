using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

/// <summary>
/// Base of the robot action tasks. The behaviour tree object must be a child of the unit that holds
/// the ObjBehavior.
/// </summary>
public abstract class ObjAction : BehaviorDesigner.Runtime.Tasks.Action
{
    /// <summary>
    /// Game time between two log lines of one task.
    /// </summary>
    private static readonly Fix32 LogInterval = (Fix32)5;

    protected ObjBehavior mOB;

    private bool mLogged;
    private Fix32 mLogTime;

    public override void OnAwake()
    {
        mOB = transform.parent.gameObject.GetComponent<ObjBehavior>();
    }

    /// <summary>
    /// Logs the behaviour the task starts, at most once every LogInterval of game time per task.
    /// It only reports; nothing decides on it.
    /// </summary>
    protected void LogStart(string what)
    {
        Fix32 now = mOB.game.time;
        if (mLogged && now - mLogTime < LogInterval)
        {
            return;
        }
        mLogged = true;
        mLogTime = now;
        UnityEngine.Debug.Log("[bot] " + mOB.battleObj._username + " " + what);
    }
}
