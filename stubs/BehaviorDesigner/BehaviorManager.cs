// Stand-in for BehaviorDesigner: BehaviorManager (ticks every enabled BehaviorTree each frame, or only on Tick()) and UpdateIntervalType.
using System.Collections.Generic;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public enum UpdateIntervalType { EveryFrame, Manual }

    public class BehaviorManager : MonoBehaviour
    {
        internal static BehaviorManager instance;   // the latest awoken manager; trees register with it

        internal readonly List<BehaviorTree> m_Trees = new List<BehaviorTree>();

        public UpdateIntervalType UpdateInterval { get; set; }

        void Awake() { instance = this; }

        void OnDestroy()
        {
            if (ReferenceEquals(instance, this)) instance = null;
        }

        void Update()
        {
            if (UpdateInterval != UpdateIntervalType.Manual) Tick();
        }

        // Ticks every tree enabled with this manager once, in the order they were enabled.
        public void Tick()
        {
            foreach (BehaviorTree t in m_Trees.ToArray())
                if (ReferenceEquals(t.m_Manager, this)) t.Tick();
        }
    }
}
