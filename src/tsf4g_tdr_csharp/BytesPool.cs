/*
 * Reuses byte arrays by size: GetBytes hands out and removes the cached array for that size, or
 * allocates a new one.
 */
using System;
using System.Collections.Generic;

namespace tsf4g_tdr_csharp
{
public class BytesPool
{
    static Dictionary<int,Byte[]> m_bytes = new Dictionary<int, byte[]>();
    
    public static Byte[] GetBytes(int arraynum)
    {
        Byte[] bytes;
        if (m_bytes.TryGetValue(arraynum, out bytes))
        {
            m_bytes.Remove(arraynum);
            return bytes;
        }
        return new Byte[arraynum];
    }
    public static void Release(int arraynum,Byte[] bytes)
    {
        // Overwrites any array already cached under this size, so the pool holds at most one per
        // size.
        m_bytes[arraynum] = bytes;
    }
}
}
