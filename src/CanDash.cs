/*
 * Turns mOB.CanDash() into Success or Failure, so a behaviour tree can guard a dash branch; it
 * keeps no state.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskCategory("RobotConditionals")]
[TaskDescription("判定能否冲刺")]
public class CanDash : ObjConditional
{
    public override TaskStatus OnUpdate()
    {
        if (mOB.CanDash())
        {
            return TaskStatus.Success;
        } else
        {
            return TaskStatus.Failure;
        }
    }
}
