// Stand-in for BehaviorDesigner: Task, the base of every tree node (Action, Conditional, composites), and TaskStatus.
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public enum TaskStatus { Failure, Success, Running }

    public abstract class Task
    {
        internal BehaviorTree m_Tree;
        internal bool m_Running;

        // The Transform of the GameObject that holds the BehaviorTree.
        public Transform transform { get { return m_Tree.transform; } }

        public virtual void OnAwake() { }
        public virtual void OnStart() { }
        public virtual TaskStatus OnUpdate() { return TaskStatus.Success; }

        // One tick: OnStart when the task starts, then OnUpdate; it stays started while it returns Running.
        internal TaskStatus Run()
        {
            if (!m_Running)
            {
                m_Running = true;
                OnStart();
            }
            TaskStatus s = OnUpdate();
            if (s != TaskStatus.Running) m_Running = false;
            return s;
        }

        // Ends a started task (and its started children); it starts afresh next time.
        internal virtual void Stop() { m_Running = false; }
    }

    public abstract class Action : Task { }

    public abstract class Conditional : Task { }
}
