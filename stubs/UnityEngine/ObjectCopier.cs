// Stand-in for the Unity engine: Instantiate's copy (GameObject trees with their components' serialized fields,
// references inside the copied tree remapped; other assets copied field by field).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class ObjectCopier
    {
        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.m_GameObject;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            if (src == null)
            {
                // A plain asset: its copy constructor (Material) or a field-by-field copy.
                ConstructorInfo copyCtor = original.GetType().GetConstructor(new[] { original.GetType() });
                Object clone = copyCtor != null ? (Object)copyCtor.Invoke(new object[] { original }) : original.CloneObject();
                if (copyCtor == null) CopyFields(original, clone, map);
                clone.name = original.name + "(Clone)";
                return clone;
            }

            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject copy = CloneTree(src, null, map, pairs);
            foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
            copy.name = src.name + "(Clone)";

            // Into the scene as a root object, then Awake/OnEnable for the active objects.
            Transform t = copy.m_Transform;
            if (position.HasValue) t.position = position.Value;
            if (rotation.HasValue) t.rotation = rotation.Value;
            MakeLive(copy);
            Engine.AddRoot(copy);
            Engine.RefreshTree(copy);
            return map[original] as Object;
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject g = new GameObject(src.name, true);
            g.layer = src.layer;
            g.tag = src.tag;
            g.hideFlags = src.hideFlags;
            g.m_ActiveSelf = src.m_ActiveSelf;
            Transform st = src.m_Transform, t = g.m_Transform;
            t.localPosition = st.localPosition;
            t.localRotation = st.localRotation;
            t.localScale = st.localScale;
            if (parent != null)
            {
                t.m_Parent = parent;
                parent.m_Children.Add(t);
            }
            map[src] = g;
            map[st] = t;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.m_GameObject = g;
                g.m_Components.Add(nc);
                if (c is Behaviour b) ((Behaviour)nc).m_Enabled = b.m_Enabled;
                map[c] = nc;
                pairs.Add(new KeyValuePair<Component, Component>(c, nc));
            }
            foreach (Transform child in st.m_Children)
                if (!child.m_Destroyed) CloneTree(child.m_GameObject, t, map, pairs);
            return g;
        }

        static void MakeLive(GameObject g)
        {
            g.m_IsAsset = false;
            foreach (Component c in g.m_Components) if (!(c is Transform)) Engine.Register(c);
            foreach (Transform child in g.m_Transform.m_Children) MakeLive(child.m_GameObject);
        }

        // Copies the fields Unity would serialize (public or [SerializeField]); the engine's own
        // components (namespace UnityEngine) copy all their state.
        internal static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(object) && t != typeof(MonoBehaviour)
                && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                bool engine = t.Namespace == "UnityEngine";
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = engine ? !f.IsInitOnly : PrefabFile.IsSerialized(f) && !f.IsDefined(typeof(NonSerializedAttribute), false);
                    if (serialized && Copy(f.GetValue(src), f.FieldType, map, engine, 0, out object v)) f.SetValue(dst, v);
                }
            }
        }

        // A serialized value's copy; false when Unity would not serialize it (the copy keeps its own value).
        static bool Copy(object value, Type type, Dictionary<object, object> map, bool engine, int depth, out object result)
        {
            result = value;
            // A null field stays null in the copy. Unity's serializer keeps no null for a plain
            // serializable class field and gives the clone a new default instance instead.
            if (value == null) return true;
            if (value is Object o)
            {
                if (map.TryGetValue(o, out object mapped)) result = mapped;
                return true;
            }
            Type vt = value.GetType();
            if (vt.IsPrimitive || vt.IsEnum || value is string || vt.IsValueType) return true;
            if (depth > 10) return engine;
            if (value is Array a && a.Rank == 1)
            {
                Array na = Array.CreateInstance(vt.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    if (!Copy(a.GetValue(i), vt.GetElementType(), map, engine, depth + 1, out object e)) return engine;
                    na.SetValue(e, i);
                }
                result = na;
                return true;
            }
            // A list or array nested in another one is copied here. Unity does not serialize
            // nested collections, so in Unity the clone keeps the value its own constructor gave
            // it.
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList l = (IList)value, nl = (IList)Activator.CreateInstance(vt);
                Type et = vt.GetGenericArguments()[0];
                foreach (object x in l)
                {
                    if (!Copy(x, et, map, engine, depth + 1, out object e)) return engine;
                    nl.Add(e);
                }
                result = nl;
                return true;
            }
            if (vt.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(vt) && !(value is IEnumerable))
            {
                object n = PrefabFile.New(vt);
                CopyFields(value, n, map);
                result = n;
                return true;
            }
            return engine;
        }
    }
}
