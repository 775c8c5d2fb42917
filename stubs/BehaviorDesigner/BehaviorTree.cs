// Stand-in for BehaviorDesigner: BehaviorTree (the component holding one task tree from its prefab file; runs while enabled).
using System;
using System.Text.Json;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public class BehaviorTree : MonoBehaviour
    {
        // The tree as written in the prefab file: {"name": {"type": "SharedX", "value": ...}, ...} and the root task.
        [SerializeField] JsonElement variables;
        [SerializeField] JsonElement root;

        internal BehaviorManager m_Manager;   // set while the tree is enabled
        Task m_Root;
        bool m_Loaded;

        // The tree starts when the component is enabled (as on instantiation) and stops when it is disabled.
        void OnEnable() { EnableBehavior(); }
        void OnDisable() { DisableBehavior(); }

        // Registers with the current BehaviorManager; the tree runs from its root at the next tick.
        public void EnableBehavior()
        {
            if (m_Manager != null) return;
            if (BehaviorManager.instance == null) new GameObject("Behavior Manager").AddComponent<BehaviorManager>();
            m_Manager = BehaviorManager.instance;
            m_Manager.m_Trees.Add(this);
        }

        // Stops the tree: its running tasks are ended and it no longer ticks.
        public void DisableBehavior()
        {
            if (m_Manager == null) return;
            m_Manager.m_Trees.RemoveAll(t => ReferenceEquals(t, this));
            m_Manager = null;
            m_Root?.Stop();
        }

        // One tick of the tree. The tasks are built (and get OnAwake) at the first tick, once the tree's object has
        // been placed (the project parents it under its unit after instantiating it). A finished root starts over at
        // the next tick.
        internal void Tick()
        {
            if (!m_Loaded)
            {
                m_Loaded = true;
                try
                {
                    m_Root = TreeLoader.Load(this, variables, root, "behavior tree '" + name + "'");
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    DisableBehavior();
                    return;
                }
            }
            if (m_Root == null) return;
            m_Root.Run();
            if (m_Manager == null) m_Root.Stop();   // disabled by its own tick
        }
    }
}
