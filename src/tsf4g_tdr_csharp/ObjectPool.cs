/*
 * Keeps a static stack of released objects for each type T; Get pops one if any remain, else
 * constructs a new instance.
 */
using System.Collections.Generic;

namespace tsf4g_tdr_csharp
{
public class ObjectPool<T> where T:class,new()
{
    static Stack<T> m_objectStack = new Stack<T>();
    public static T Get()
    {
        return m_objectStack.Count == 0 ? new T() : m_objectStack.Pop();
    }
    public static void Release(T t)
    {

        m_objectStack.Push(t);
    }
}
}
