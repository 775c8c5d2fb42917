// Stand-in for the Unity engine: the scene and the player loop behind HeadlessHost (lifecycle, destroy queue, scene loads).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        static readonly List<GameObject> s_Roots = new List<GameObject>();
        static readonly HashSet<GameObject> s_KeepOnLoad = new HashSet<GameObject>(ReferenceEqualityComparer.Instance);
        static readonly List<Behaviour> s_Behaviours = new List<Behaviour>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<Type, Hooks> s_Hooks = new Dictionary<Type, Hooks>();
        static readonly Dictionary<string, MethodInfo> s_Messages = new Dictionary<string, MethodInfo>();
        internal static string s_PendingScene;

        sealed class Hooks
        {
            public MethodInfo Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy;
        }

        // ---- scene roots ----
        internal static void AddRoot(GameObject go) { if (s_Roots.FindIndex(r => ReferenceEquals(r, go)) < 0) s_Roots.Add(go); }
        internal static void RemoveRoot(GameObject go) { RemoveRef(s_Roots, go); }
        // Engine objects compare equal once destroyed, so lists drop them by reference.
        internal static void RemoveRef<T>(List<T> list, T item) where T : class { list.RemoveAll(x => ReferenceEquals(x, item)); }
        internal static GameObject[] Roots() { return s_Roots.ToArray(); }
        internal static void KeepOnLoad(GameObject root) { s_KeepOnLoad.Add(root); }

        // ---- lifecycle ----
        internal static void Register(Component c)
        {
            if (c is Behaviour b) s_Behaviours.Add(b);
            if (c is Camera cam) Camera.s_All.Add(cam);
        }

        static Hooks HooksOf(Type t)
        {
            lock (s_Hooks)
            {
                if (s_Hooks.TryGetValue(t, out Hooks h)) return h;
                h = new Hooks();
                if (typeof(MonoBehaviour).IsAssignableFrom(t))
                {
                    h.Awake = Find(t, "Awake"); h.OnEnable = Find(t, "OnEnable"); h.Start = Find(t, "Start");
                    h.Update = Find(t, "Update"); h.LateUpdate = Find(t, "LateUpdate");
                    h.OnDisable = Find(t, "OnDisable"); h.OnDestroy = Find(t, "OnDestroy");
                }
                s_Hooks[t] = h;
                return h;
            }
        }
        static MethodInfo Find(Type t, string name)
        {
            for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, Type.EmptyTypes, null);
                if (m != null) return m;
            }
            return null;
        }

        // A method for SendMessage / StartCoroutine(string): by name, taking no argument or one.
        internal static MethodInfo FindMessage(Type t, string name, object value)
        {
            string key = t.AssemblyQualifiedName + ":" + name + ":" + (value == null ? "" : value.GetType().FullName);
            lock (s_Messages)
            {
                if (s_Messages.TryGetValue(key, out MethodInfo cached)) return cached;
                MethodInfo found = null;
                for (Type k = t; k != null && found == null && k != typeof(object); k = k.BaseType)
                {
                    foreach (MethodInfo m in k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name != name || m.ContainsGenericParameters) continue;
                        ParameterInfo[] ps = m.GetParameters();
                        if (ps.Length == 0 || (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))))
                        {
                            found = m;
                            if (ps.Length == (value == null ? 0 : 1)) break;
                        }
                    }
                }
                s_Messages[key] = found;
                return found;
            }
        }

        // Calls a script method; an exception is logged and the frame goes on (as Unity).
        internal static object Call(Object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return null;
            }
        }

        // Brings a behaviour's Awake / OnEnable / OnDisable state in line with its object's active state.
        internal static void RefreshBehaviour(Behaviour b)
        {
            GameObject go = b.m_GameObject;
            if (b.m_Destroyed || go == null || go.m_IsAsset) return;
            Hooks h = HooksOf(b.GetType());
            bool active = go.activeInHierarchy;
            if (active && !b.m_Awoken)
            {
                b.m_Awoken = true;
                if (h.Awake != null) Call(b, h.Awake, null);
                if (b.m_Destroyed) return;
                active = go.activeInHierarchy;
            }
            bool on = active && b.m_Enabled;
            if (on == b.m_On) return;
            b.m_On = on;
            MethodInfo m = on ? h.OnEnable : h.OnDisable;
            if (m != null) Call(b, m, null);
        }

        internal static void RefreshTree(GameObject go)
        {
            if (go.m_IsAsset || go.m_Destroyed) return;
            bool active = go.activeInHierarchy;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is Behaviour b) RefreshBehaviour(b);
                if (!active && c is MonoBehaviour mb) Coroutines.StopAll(mb);
            }
            foreach (Transform t in go.m_Transform.m_Children.ToArray()) RefreshTree(t.m_GameObject);
        }

        // ---- destroy ----
        internal static void ScheduleDestroy(Object o, float t)
        {
            lock (s_DestroyQueue) s_DestroyQueue.Add(new KeyValuePair<Object, float>(o, Time.time + t));
        }

        static readonly HashSet<Object> s_Destroying = new HashSet<Object>(ReferenceEqualityComparer.Instance);

        // Destroys now: OnDisable for the enabled behaviours, then OnDestroy for the awoken ones (children too),
        // then the objects turn null.
        internal static void DestroyNow(Object o)
        {
            if (o.m_Destroyed || !s_Destroying.Add(o)) return;
            try
            {
                if (o is Transform)
                {
                    Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
                    return;
                }
                List<GameObject> tree = new List<GameObject>();
                List<Component> comps = new List<Component>();
                if (o is GameObject go) CollectTree(go, tree);
                foreach (GameObject g in tree) comps.AddRange(g.m_Components);
                if (o is Component one) comps.Add(one);
                if (tree.Count == 0 && comps.Count == 0) { o.m_Destroyed = true; return; }
                foreach (Component c in comps)
                {
                    if (!(c is Behaviour b) || !b.m_On || b.m_Destroyed) continue;
                    b.m_On = false;
                    MethodInfo m = HooksOf(b.GetType()).OnDisable;
                    if (m != null) Call(b, m, null);
                }
                foreach (Component c in comps)
                {
                    if (!(c is MonoBehaviour mb) || mb.m_Destroyed) continue;
                    Coroutines.StopAll(mb);
                    MethodInfo m = HooksOf(mb.GetType()).OnDestroy;
                    if (mb.m_Awoken && m != null) Call(mb, m, null);
                }
                foreach (Component c in comps) c.m_Destroyed = true;
                foreach (GameObject g in tree)
                {
                    g.m_Destroyed = true;
                    s_KeepOnLoad.Remove(g);
                }
                if (o is GameObject root)
                {
                    if (!ReferenceEquals(root.m_Transform.m_Parent, null)) RemoveRef(root.m_Transform.m_Parent.m_Children, root.m_Transform);
                    else RemoveRoot(root);
                }
                else if (o is Component c && c.m_GameObject != null)
                {
                    RemoveRef(c.m_GameObject.m_Components, c);
                }
            }
            finally
            {
                s_Destroying.Remove(o);
            }
        }

        static void CollectTree(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform t in go.m_Transform.m_Children.ToArray()) CollectTree(t.m_GameObject, into);
        }

        static void RunDestroyQueue()
        {
            List<Object> due = new List<Object>();
            lock (s_DestroyQueue)
            {
                for (int i = 0; i < s_DestroyQueue.Count; i++)
                {
                    if (s_DestroyQueue[i].Value <= Time.time)
                    {
                        due.Add(s_DestroyQueue[i].Key);
                        s_DestroyQueue.RemoveAt(i--);
                    }
                }
            }
            foreach (Object o in due) DestroyNow(o);
        }

        // ---- the frame ----
        internal static void Frame()
        {
            Behaviour[] all = s_Behaviours.ToArray();
            // Start, for behaviours enabled and not yet started (also those a Start creates).
            for (int pass = 0; pass < 8; pass++)
            {
                bool any = false;
                foreach (Behaviour b in all)
                {
                    if (b.m_Destroyed || !b.m_On || b.m_Started) continue;
                    b.m_Started = true;
                    any = true;
                    MethodInfo m = HooksOf(b.GetType()).Start;
                    if (m == null) continue;
                    object r = Call(b, m, null);
                    if (r is System.Collections.IEnumerator e) Coroutines.Start((MonoBehaviour)b, e);
                }
                if (!any) break;
                all = s_Behaviours.ToArray();
            }
            // There is no FixedUpdate, physics or rendering step in this frame, unlike Unity's
            // player loop.
            CallStarted(all, h => h.Update);
            Coroutines.Resume(false);
            CallStarted(all, h => h.LateUpdate);
            Coroutines.Resume(true);
            // Queued destroys run after the end-of-frame coroutines, whereas Unity destroys before
            // rendering, which comes before WaitForEndOfFrame resumes.
            RunDestroyQueue();
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
            Camera.s_All.RemoveAll(c => c.m_Destroyed);
            if (s_PendingScene != null) LoadPendingScene();
        }

        // Update or LateUpdate for the started behaviours that are still enabled.
        static void CallStarted(Behaviour[] all, Func<Hooks, MethodInfo> hook)
        {
            foreach (Behaviour b in all)
            {
                if (b.m_Destroyed || !b.m_On || !b.m_Started) continue;
                MethodInfo m = hook(HooksOf(b.GetType()));
                if (m != null) Call(b, m, null);
            }
        }

        static void LoadPendingScene()
        {
            string scene = s_PendingScene;
            s_PendingScene = null;
            foreach (GameObject root in Roots())
                if (!s_KeepOnLoad.Contains(root)) DestroyNow(root);
            // This method builds no objects of the new scene itself, unlike a Unity scene load.
            HeadlessHost.RaiseSceneLoaded(scene);
        }

        internal static void Clear()
        {
            foreach (GameObject root in Roots()) DestroyNow(root);
            s_Roots.Clear();
            s_KeepOnLoad.Clear();
            s_Behaviours.Clear();
            Camera.s_All.Clear();
            lock (s_DestroyQueue) s_DestroyQueue.Clear();
            Coroutines.Clear();
            s_PendingScene = null;
        }
    }
}
