/*
 * Turns mOB.CanWindChop() into Success or Failure, so a behaviour tree can guard a whirlwind
 * branch; it keeps no state.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskCategory("RobotConditionals")]
[TaskDescription("判定能否释放旋风斩")]
public class CanWindChop : ObjConditional
{
    public override TaskStatus OnUpdate()
    {
        if (mOB.CanWindChop())
        {
            return TaskStatus.Success;
        } else
        {
            return TaskStatus.Failure;
        }
    }
}
