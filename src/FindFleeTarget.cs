/*
 * Picks an enemy to run from. A held target succeeds at once without rechecks. Otherwise it scans
 * only while findFlee is set, clearing the flag, and takes the first in-battle enemy whose life
 * exceeds the unit's by at least lifeDiff.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskCategory("RobotConditionals")]
[TaskDescription("选择逃避目标")]
public class FindFleeTarget : ObjConditional
{
    public SharedObjBehaviorList enemies;
    public SharedObjBehavior target;
    public SharedBool findFlee;
    public Fix32 lifeDiff;

    public override TaskStatus OnUpdate()
    {
        if (target.Value != null)
        {
            return TaskStatus.Success;
        }
        if (!findFlee.Value)
        {
            return TaskStatus.Failure;
        }
        findFlee.Value = false;
        foreach (ObjBehavior ob in enemies.Value)
        {
            if (IsTargetValid(ob))
            {
                target.Value = ob;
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
        // The enemy's lead counts here: with lifeDiff 10 and own life 100, an enemy at 110
        // qualifies.
        if (ob.life - mOB.life < lifeDiff)
        {
            return false;
        }
        return true;
    }
}
