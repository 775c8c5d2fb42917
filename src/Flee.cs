/*
 * Moves away from the target along a direction fixed at start, for time counted in FRAME_DELTA
 * steps. It then clears the shared target so FindFleeTarget picks again.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskDescription("逃避")]
[TaskCategory("RobotActions")]
public class Flee : ObjAction
{
    public SharedObjBehavior target;
    public Fix32 time;

    private Fix32 mTime;
    private Vector2F mDir;

    public override void OnStart()
    {
        // Taken once, so later moves of the target don't bend the path.
        mDir = mOB.body.Position - target.Value.body.Position;
        mTime = Fix32.Zero;
        LogStart("flees from " + target.Value.battleObj._username);
    }

    public override TaskStatus OnUpdate()
    {
        if (mTime > time)
        {
            target.Value = null;
            return TaskStatus.Success;
        }
        mTime += LockStepMain.FRAME_DELTA;
        mOB.doTransform(mDir);
        return TaskStatus.Running;
    }
}
