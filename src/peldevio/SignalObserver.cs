using UnityEngine;

namespace peldevio
{
    /// <summary>
    /// Base of the scene objects that follow model signals (ObjBehavior); subclasses extend Start
    /// and OnDestroy.
    /// </summary>
    public class SignalObserver : MonoBehaviour
    {
        public virtual void Start()
        {
        }

        public virtual void OnDestroy()
        {
        }
    }
}
