/*
 * Uses the same band selection as FindAttackTargetV2, gated first on the unit's own state. It
 * fails unless its life fraction is at least lifeRatio and its rage is at most rage. Otherwise it
 * writes the direction and travel time to the first enemy inside the life and level bands.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskCategory("RobotConditionals")]
[TaskDescription("选择冲刺目标")]
public class FindDashTarget : ObjConditional
{
    public SharedObjBehaviorList enemies;
    public SharedVector2F moveDir;
    public SharedFix32 moveTime;
    public Fix32 lifeDiffMin;
    public Fix32 lifeDiffMax;
    public int levelDiffMin;
    public int levelDiffMax;
    public Fix32 lifeRatio;
    public Fix32 rage;

    public override TaskStatus OnUpdate()
    {
        // A fraction of lifeMax: life 60 of 100 gives 0.6, which fails a lifeRatio of 0.7.
        if (mOB.life / mOB.lifeMax < lifeRatio)
        {
            return TaskStatus.Failure;
        }

        // Rage exactly equal to the limit still passes.
        if (mOB.rage > rage)
        {
            return TaskStatus.Failure;
        }

        foreach (ObjBehavior ob in enemies.Value)
        {
            if (IsTargetValid(ob))
            {
                moveDir.Value = ob.body.Position - mOB.body.Position;
                moveTime.Value = Vector2F.Distance(ob.body.Position, mOB.body.Position) / mOB.speed;
                return TaskStatus.Success;
            }
        }
        return TaskStatus.Failure;
    }

    private bool IsTargetValid(ObjBehavior ob)
    {
        if (!ob.state.IsOnBattle())
        {
            return false;
        }
        Fix32 diff = mOB.life - ob.life;
        if (diff < lifeDiffMin || diff > lifeDiffMax)
        {
            return false;
        }
        int levelDiff = mOB.level - ob.level;
        if (levelDiff < levelDiffMin || levelDiff > levelDiffMax)
        {
            return false;
        }
        return true;
    }
}
