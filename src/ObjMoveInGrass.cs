/*
 * Wanders inside one grass patch for the shared time. At start it takes the patch number from the
 * target body's GrassBoxComponent. It then heads for a random point in that patch and picks a new
 * point once the estimated travel time has passed.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskCategory("RobotActions")]
[TaskDescription("在草丛中移动")]
public class ObjMoveInGrass : ObjAction
{
    public SharedDBody target;
    public SharedFix32 time;

    private int mGrassId;
    private Fix32 mTime;
    private Vector2F mDir;
    private Fix32 mMoveTime;

    public override void OnStart()
    {
        mTime = Fix32.Zero;
        GrassBoxComponent grass = target.Value.component as GrassBoxComponent;
        mGrassId = grass.num;
        CalcPath();
        LogStart("hides in grass " + mGrassId);
    }
    
    public override TaskStatus OnUpdate()
    {
        if (mTime > time.Value)
        {
            return TaskStatus.Success;
        }
        if (mTime > mMoveTime)
        {
            CalcPath();
        }
        mOB.doTransform(mDir);
        mTime += LockStepMain.FRAME_DELTA;
        return TaskStatus.Running;
    }

    private void CalcPath()
    {
        Vector2F pos = GrassBoxComponent.FindCurrRandGrassPos(mGrassId);
        mDir = pos - mOB.body.Position;
        // Absolute on the task clock: at mTime 2, distance 6 and speed 3, it becomes 4.
        mMoveTime = mTime + Vector2F.Distance(pos, mOB.body.Position) / mOB.speed;
    }
}
