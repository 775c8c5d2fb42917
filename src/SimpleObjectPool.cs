using System.Collections.Generic;

/// <summary>
/// A pool of reusable objects: Get hands out a pooled object or a new one, Release takes it back.
/// </summary>
public class SimpleObjectPool<T> where T : new()
{
    private readonly Stack<T> mPool;

    public SimpleObjectPool(int capacity)
    {
        mPool = new Stack<T>(capacity);
    }

    public T Get()
    {
        lock (mPool)
        {
            return mPool.Count > 0 ? mPool.Pop() : new T();
        }
    }

    public void Release(T obj)
    {
        lock (mPool)
        {
            mPool.Push(obj);
        }
    }
}
