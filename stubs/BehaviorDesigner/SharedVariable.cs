// Stand-in for BehaviorDesigner: shared variables (a value that tasks of one tree share by name), SharedInt, SharedBool.
using System;

namespace BehaviorDesigner.Runtime
{
    // What the tree loader needs of any shared variable.
    internal interface ISharedVariable
    {
        Type ValueType { get; }
        object BoxedValue { set; }
    }

    public abstract class SharedVariable<T> : ISharedVariable
    {
        public T Value { get; set; }

        Type ISharedVariable.ValueType { get { return typeof(T); } }
        object ISharedVariable.BoxedValue { set { Value = (T)value; } }
    }

    public class SharedInt : SharedVariable<int> { }

    public class SharedBool : SharedVariable<bool> { }
}
