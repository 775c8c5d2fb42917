// Stand-in for DOTween's hidden updater object: a DontDestroyOnLoad behaviour that steps the running tweens each frame.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    sealed class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent s_Instance;
        static readonly List<Tween> s_Tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            if (s_Instance == null)
            {
                GameObject go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                DontDestroyOnLoad(go);
                s_Instance = go.AddComponent<DOTweenComponent>();
            }
            t.m_CreatedFrame = Time.frameCount;
            s_Tweens.Add(t);
        }

        void Update()
        {
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (t.m_Killed || t.m_CreatedFrame >= Time.frameCount) continue;
                try
                {
                    t.Advance(Time.deltaTime);
                }
                catch (System.Exception e)
                {
                    Debug.LogWarning("DOTween: a tween's target or getter/setter failed; the tween is killed: " + e.Message);
                    t.m_Killed = true;
                }
            }
            s_Tweens.RemoveAll(t => t.m_Killed);
        }

        void OnDestroy()
        {
            if (!ReferenceEquals(s_Instance, this)) return;
            s_Tweens.Clear();
            s_Instance = null;
        }
    }
}
