/*
 * Steers toward the shared fragment's current position every tick and never finishes on its own.
 * It always returns Running, so the tree has to abort it to move on.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskDescription("往碎片方向移动")]
[TaskCategory("RobotActions")]
public class MoveToFract : ObjAction
{
    public SharedFractComponent fract;

    public override void OnStart()
    {
        LogStart("goes for a fragment at " + fract.Value.body.Position);
    }

    public override TaskStatus OnUpdate()
    {
        mOB.doTransform(fract.Value.body.Position - mOB.body.Position);
        return TaskStatus.Running;
    }
}
