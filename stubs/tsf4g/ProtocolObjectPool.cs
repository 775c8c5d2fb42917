// Stand-in for the TDR runtime's pool of released protocol objects: keeps each released object, by
// type. It takes object because ProtocolObject lives in the game's assembly, which stand-ins can't see.
using System;
using System.Collections.Generic;

namespace tsf4g_tdr_csharp
{
    public static class ProtocolObjectPool
    {
        private static readonly Dictionary<Type, Stack<object>> pools = new Dictionary<Type, Stack<object>>();

        public static void Release(object obj)
        {
            lock (pools)
            {
                Stack<object> pool;
                if (!pools.TryGetValue(obj.GetType(), out pool))
                {
                    pool = pools[obj.GetType()] = new Stack<object>();
                }
                pool.Push(obj);
            }
        }
    }
}
