/*
 * Writes two shared values for reaching the target: the vector to it, and the travel time at
 * mOB.speed. For example, distance 10 at speed 2 gives 5, in the form ObjMove reads.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskDescription("计算移动")]
[TaskCategory("RobotConditionals")]
public class CalcObjMove : ObjConditional
{
    public SharedObjBehavior target;
    public SharedVector2F dir;
    public SharedFix32 time;

    public override TaskStatus OnUpdate()
    {
        dir.Value = target.Value.body.Position - mOB.body.Position;
        time.Value = Vector2F.Distance(target.Value.body.Position, mOB.body.Position) / mOB.speed;
        return TaskStatus.Success;
    }
}
