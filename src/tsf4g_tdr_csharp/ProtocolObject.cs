/*
 * Base for pooled protocol objects: Release runs the OnRelease hook with its flag, then hands the
 * object to ProtocolObjectPool.
 */
namespace tsf4g_tdr_csharp
{
    public abstract class ProtocolObject
    {
        public abstract int GetClassID();
        public void Release(int flag=0)
        {
            OnRelease(flag);
            ProtocolObjectPool.Release(this);
        }
        public virtual void OnUse()
        {

        }
        public virtual void OnRelease(int flag = 0)
        {

        }
    }
}
