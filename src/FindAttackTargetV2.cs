/*
 * Keeps no target of its own. Each tick it takes the first in-battle enemy whose life and level
 * gaps fall inside min–max bands. It writes the direction and travel time to that enemy, as
 * CalcObjMove does.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using FixedMath;
using peldevio.toywar;

[TaskCategory("RobotConditionals")]
[TaskDescription("选择攻击目标")]
public class FindAttackTargetV2 : ObjConditional
{
    public SharedObjBehaviorList enemies;
    public SharedVector2F moveDir;
    public SharedFix32 moveTime;
    public Fix32 lifeDiffMin;
    public Fix32 lifeDiffMax;
    public int levelDiffMin;
    public int levelDiffMax;

    public override TaskStatus OnUpdate()
    {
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
        // Bounds are inclusive: with lifeDiffMin 0 and lifeDiffMax 50, a gap of 50 passes and 51
        // fails. A negative gap means the enemy has more life.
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
