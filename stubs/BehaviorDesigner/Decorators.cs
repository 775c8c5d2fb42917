// Stand-in for BehaviorDesigner: the runtime's decorators (Inverter, Repeater, UntilSuccess/UntilFailure, ReturnSuccess/ReturnFailure).
namespace BehaviorDesigner.Runtime.Tasks
{
    // One child; where the child is run again, it starts afresh at the next tick.
    internal abstract class Decorator : ParentTask
    {
        internal override int MaxChildren { get { return 1; } }

        public override TaskStatus OnUpdate()
        {
            TaskStatus s = m_Children[0].Run();
            return s == TaskStatus.Running ? s : Done(s);
        }

        // The decorator's status once its child has finished with s.
        internal abstract TaskStatus Done(TaskStatus s);
    }

    internal sealed class Inverter : Decorator
    {
        internal override TaskStatus Done(TaskStatus s) { return s == TaskStatus.Success ? TaskStatus.Failure : TaskStatus.Success; }
    }

    internal sealed class ReturnSuccess : Decorator
    {
        internal override TaskStatus Done(TaskStatus s) { return TaskStatus.Success; }
    }

    internal sealed class ReturnFailure : Decorator
    {
        internal override TaskStatus Done(TaskStatus s) { return TaskStatus.Failure; }
    }

    internal sealed class UntilSuccess : Decorator
    {
        internal override TaskStatus Done(TaskStatus s) { return s == TaskStatus.Success ? s : TaskStatus.Running; }
    }

    internal sealed class UntilFailure : Decorator
    {
        internal override TaskStatus Done(TaskStatus s) { return s == TaskStatus.Failure ? s : TaskStatus.Running; }
    }

    // Runs its child count times (or forever), ending with the child's last status; endOnFailure stops at a failure.
    internal sealed class Repeater : Decorator
    {
        public int count = 1;
        public bool repeatForever;
        public bool endOnFailure;

        int m_Runs;

        public override void OnStart() { m_Runs = 0; }

        internal override TaskStatus Done(TaskStatus s)
        {
            m_Runs++;
            if (endOnFailure && s == TaskStatus.Failure) return s;
            return repeatForever || m_Runs < count ? TaskStatus.Running : s;
        }
    }
}
