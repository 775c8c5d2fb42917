/*
 * Succeeds only while the unit's current state equals the chosen state, and fails otherwise, with
 * no side effects.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskDescription("检查状态")]
[TaskCategory("RobotConditionals")]
public class CheckState : ObjConditional
{
    /// <summary>
    /// Set on the task and compared by plain equality.
    /// </summary>
    public ObjBehavior.EState state;

    public override TaskStatus OnUpdate()
    {
        if (mOB.state.state == state)
        {
            return TaskStatus.Success;
        }
        else
        {
            return TaskStatus.Failure;
        }
    }
}
