// Stand-in for the Unity engine: Object (engine object base: null when destroyed, Instantiate, Destroy,
// DontDestroyOnLoad, FindObjectOfType).
using System;
using System.Threading;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideAndDontSave = 61 }

    public class Object
    {
        static int s_NextId;
        int m_Id = Interlocked.Increment(ref s_NextId);
        string m_Name = "";
        internal bool m_Destroyed;

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return m_Name; }
        internal virtual void SetName(string value) { m_Name = value ?? ""; }
        public HideFlags hideFlags { get; set; }

        // A field-by-field copy with its own identity (Instantiate of a plain asset).
        internal Object CloneObject()
        {
            Object o = (Object)MemberwiseClone();
            o.m_Id = Interlocked.Increment(ref s_NextId);
            return o;
        }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object x ? this == x : o == null && IsNull(this); }
        public override int GetHashCode() { return m_Id; }
        public override string ToString() { return IsNull(this) ? "null" : name + " (" + GetType().FullName + ")"; }

        // Instantiate: GameObjects and components copy their whole tree into the scene (Awake/OnEnable run),
        // other assets are copied field by field.
        public static Object Instantiate(Object original) { return ObjectCopier.Instantiate(original, null, null); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)ObjectCopier.Instantiate(original, position, rotation);
        }

        // Destroy happens at the end of the frame (or t seconds of game time later).
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Engine.ScheduleDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) Engine.DestroyNow(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (!IsNull(go)) Engine.KeepOnLoad(go.transform.root.gameObject);
        }

        // The first active component of the type in the scene, depth first from the root objects.
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject root in Engine.Roots())
            {
                Component c = root.GetComponentInChildren(type, false);
                if (c != null) return c;
            }
            return null;
        }
    }
}
