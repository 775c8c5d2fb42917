// Stand-in for BehaviorDesigner: the runtime's composite tasks (Sequence, Selector, Parallel) that tree files use.
using System.Collections.Generic;

namespace BehaviorDesigner.Runtime.Tasks
{
    // A task with child tasks (given by "children" in a tree file).
    internal abstract class ParentTask : Task
    {
        internal readonly List<Task> m_Children = new List<Task>();

        internal virtual int MaxChildren { get { return int.MaxValue; } }

        internal override void Stop()
        {
            base.Stop();
            foreach (Task c in m_Children) if (c.m_Running) c.Stop();
        }
    }

    // Runs its children in order within the tick, going on while a child ends with GoOn: gives any other status at once
    // (a Running child is run again at the next tick), or GoOn when all children have ended with it.
    internal abstract class InOrder : ParentTask
    {
        int m_Index;

        internal abstract TaskStatus GoOn { get; }

        public override void OnStart() { m_Index = 0; }

        public override TaskStatus OnUpdate()
        {
            for (; m_Index < m_Children.Count; m_Index++)
            {
                TaskStatus s = m_Children[m_Index].Run();
                if (s != GoOn) return s;
            }
            return GoOn;
        }
    }

    // Fails on the first failure, succeeds when all succeed.
    internal sealed class Sequence : InOrder
    {
        internal override TaskStatus GoOn { get { return TaskStatus.Success; } }
    }

    // Succeeds on the first success, fails when all fail.
    internal sealed class Selector : InOrder
    {
        internal override TaskStatus GoOn { get { return TaskStatus.Failure; } }
    }

    // Runs every child each tick: fails as soon as one fails (the others are ended), succeeds when all have succeeded.
    internal sealed class Parallel : ParentTask
    {
        bool[] m_Done;

        public override void OnStart() { m_Done = new bool[m_Children.Count]; }

        public override TaskStatus OnUpdate()
        {
            bool running = false;
            for (int i = 0; i < m_Children.Count; i++)
            {
                if (m_Done[i]) continue;
                TaskStatus s = m_Children[i].Run();
                if (s == TaskStatus.Failure)
                {
                    Stop();
                    return TaskStatus.Failure;
                }
                if (s == TaskStatus.Success) m_Done[i] = true;
                else running = true;
            }
            return running ? TaskStatus.Running : TaskStatus.Success;
        }
    }
}
