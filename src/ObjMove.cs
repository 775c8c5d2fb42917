/*
 * Applies the shared dir each tick until the accumulated FRAME_DELTA exceeds the shared time. Both
 * values are read live, so another task can change them mid-move; mTime resets in OnStart.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskDescription("移动")]
[TaskCategory("RobotActions")]
public class ObjMove : ObjAction
{
    public SharedVector2F dir;
    public SharedFix32 time;

    private Fix32 mTime;

    public override void OnStart()
    {
        mTime = Fix32.Zero;
    }

    public override TaskStatus OnUpdate()
    {
        if (mTime > time.Value)
        {
            return TaskStatus.Success;
        }
        mOB.doTransform(dir.Value);
        mTime += LockStepMain.FRAME_DELTA;
        return TaskStatus.Running;
    }
}
