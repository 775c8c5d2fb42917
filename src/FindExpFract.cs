/*
 * Asks DWorld for an ExpFract body from the unit's position, with Fix32.Zero as the range
 * argument. On a hit it stores that body's FractComponent in the shared fract for MoveToFract;
 * with no hit it fails.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskCategory("RobotConditionals")]
[TaskDescription("寻找经验碎片")]
public class FindExpFract : ObjConditional
{
    public SharedFractComponent fract;

    public override TaskStatus OnUpdate()
    {
        DBody body = DWorld.Instance.FindBody(mOB.body.Position, Fix32.Zero, false, "ExpFract");
        if (body == null)
        {
            return TaskStatus.Failure;
        }

        fract.Value = body.gameObject.GetComponent<FractComponent>();
        return TaskStatus.Success;
    }
}
