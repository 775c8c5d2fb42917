/*
 * Logs at start, then calls mOB.WindChop and succeeds in one tick; CanWindChop is the matching
 * guard.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskDescription("旋风斩")]
[TaskCategory("RobotActions")]
public class WindChop : ObjAction
{
    public override void OnStart()
    {
        LogStart("whirls");
    }

    public override TaskStatus OnUpdate()
    {
        mOB.WindChop();
        return TaskStatus.Success;
    }
}
