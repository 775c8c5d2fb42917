/*
 * Closes in on the shared target. At start it squares the unit's sword length. Each tick it
 * compares that value with targetDistSqr, which FindAttackTarget fills in, and it always succeeds
 * after one tick.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using UnityEngine;
using peldevio.toywar;

[TaskDescription("攻击目标")]
[TaskCategory("RobotActions")]
public class Attack : ObjAction
{
    public SharedObjBehavior target;
    public SharedFix32 targetDistSqr;

    private Fix32 swordLengthSqr;

    public override void OnStart()
    {
        // The reach is this unit's own sword length, taken when the task starts.
        swordLengthSqr = Fix32.Square(mOB.sword.scaledLength);
        LogStart("attacks " + target.Value.battleObj._username);
    }

    public override TaskStatus OnUpdate()
    {
        // Both sides are squared, so no square root is needed. Within reach, nothing is called.
        if (targetDistSqr.Value > swordLengthSqr)
        {
            mOB.doTransform(target.Value.body.Position - mOB.body.Position);
        }
        return TaskStatus.Success;
    }
}
