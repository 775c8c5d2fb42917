// Stand-in for BehaviorDesigner: the editor's task attributes (TaskCategory, TaskDescription); inert headless.
namespace BehaviorDesigner.Runtime.Tasks
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class TaskCategoryAttribute : System.Attribute
    {
        public TaskCategoryAttribute(string category) { }
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class TaskDescriptionAttribute : System.Attribute
    {
        public TaskDescriptionAttribute(string description) { }
    }
}
