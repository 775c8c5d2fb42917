/*
 * Logs at start, then calls mOB.Dash with the shared direction and succeeds in one tick. That
 * direction can be one FindDashTarget writes as moveDir.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using FixedMath;
using peldevio.toywar;

[TaskCategory("RobotActions")]
[TaskDescription("冲刺")]
public class Dash : ObjAction
{
    public SharedVector2F dir;

    public override void OnStart()
    {
        LogStart("dashes");
    }

    public override TaskStatus OnUpdate()
    {
        mOB.Dash(dir.Value);
        return TaskStatus.Success;
    }
}
