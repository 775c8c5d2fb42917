/*
 * Chooses and holds an enemy to attack. With no target, it scans only while findAttack is set and
 * takes the first valid enemy in list order. With a target, it refreshes targetDistSqr, which
 * Attack reads, and keeps the target only while it stays valid and within rangeSqr.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskCategory("RobotConditionals")]
[TaskDescription("选择攻击目标")]
public class FindAttackTarget : ObjConditional
{
    public SharedObjBehaviorList enemies;
    public SharedObjBehavior target;
    public SharedBool findAttack;
    public SharedFix32 targetDistSqr;
    public Fix32 rangeSqr;
    public Fix32 lifeDiff;
    public int levelDiff;

    public override TaskStatus OnUpdate()
    {
        if (target.Value == null)
        {
            if (!findAttack.Value)
            {
                return TaskStatus.Failure;
            }
            // Cleared before the loop, so a scan that finds nothing still uses up the flag until
            // SearchEnemies raises it again.
            findAttack.Value = false;
            foreach (ObjBehavior ob in enemies.Value)
            {
                if (IsTargetValid(ob))
                {
                    target.Value = ob;
                    targetDistSqr.Value = Vector2F.DistanceSquared(mOB.body.Position, target.Value.body.Position);
                    return TaskStatus.Success;
                }
            }
            return TaskStatus.Failure;
        }
        else
        {
            targetDistSqr.Value = Vector2F.DistanceSquared(mOB.body.Position, target.Value.body.Position);
            if (IsTargetValid(target.Value) && targetDistSqr.Value < rangeSqr)
            {
                return TaskStatus.Success;
            }
            else
            {
                target.Value = null;
                return TaskStatus.Failure;
            }
        }
    }

    private bool IsTargetValid(ObjBehavior ob)
    {
        if (!ob.state.IsOnBattle())
        {
            return false;
        }
        // Life must lead by at least lifeDiff. With lifeDiff 20, life 100 against 85 gives 15, so
        // the enemy is rejected; levels work the same way.
        if (mOB.life - ob.life < lifeDiff)
        {
            return false;
        }
        if (mOB.level - ob.level < levelDiff)
        {
            return false;
        }
        return true;
    }
}
