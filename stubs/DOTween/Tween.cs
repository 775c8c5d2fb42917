// Stand-in for DOTween (DG.Tweening): Tween, Tweener, Ease and TweenCallback; a tween runs over frames by
// Time.deltaTime from the frame after it is made, eases, calls OnUpdate each step and OnComplete at the end.
using System;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear = 1, OutQuad = 6 }

    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal Ease m_Ease = Ease.OutQuad;   // DOTween's default ease
        internal TweenCallback m_OnUpdate, m_OnComplete;
        internal float m_Duration, m_Elapsed;
        internal int m_CreatedFrame;
        internal bool m_Started, m_Killed;
        internal UnityEngine.Object m_Target;  // a tween on an engine object dies with it

        internal abstract void Startup();      // reads the start value
        internal abstract void Apply(float f); // sets the value at the eased fraction f

        // One frame's step.
        internal void Advance(float dt)
        {
            if (!ReferenceEquals(m_Target, null) && m_Target.m_Destroyed)
            {
                m_Killed = true;
                return;
            }
            m_Elapsed += dt;
            bool done = m_Elapsed >= m_Duration - 1e-4f;
            Goto(done ? 1f : m_Elapsed / m_Duration);
            if (done) Finish();
        }

        internal void Goto(float f)
        {
            if (!m_Started)
            {
                m_Started = true;
                Startup();
            }
            Apply(m_Ease == Ease.Linear ? f : f * (2f - f));
            Call(m_OnUpdate);
        }

        internal void Finish()
        {
            m_Killed = true;
            Call(m_OnComplete);
        }

        static void Call(TweenCallback callback)
        {
            if (callback == null) return;
            try
            {
                callback();
            }
            catch (Exception e)
            {
                Debug.LogWarning("DOTween: an error inside a tween callback was caught: " + e);
            }
        }
    }

    public abstract class Tweener : Tween { }

    // A tween of one value of type T between the start value (read when it starts) and the end value.
    sealed class TweenerCore<T> : Tweener
    {
        readonly DOGetter<T> m_Getter;
        readonly DOSetter<T> m_Setter;
        readonly Func<T, T, float, T> m_Lerp;
        readonly T m_End;
        T m_Start;

        internal TweenerCore(DOGetter<T> getter, DOSetter<T> setter, T end, float duration, Func<T, T, float, T> lerp)
        {
            m_Getter = getter;
            m_Setter = setter;
            m_End = end;
            m_Duration = duration;
            m_Lerp = lerp;
            DOTweenComponent.Add(this);
        }

        internal override void Startup() { m_Start = m_Getter(); }
        internal override void Apply(float f) { m_Setter(m_Lerp(m_Start, m_End, f)); }
    }
}
