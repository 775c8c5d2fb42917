// Stand-in for the Unity engine: coroutines and yield instructions (YieldInstruction, WaitForSeconds, WaitForEndOfFrame,
// Coroutine, CustomYieldInstruction, AsyncOperation) and the scheduler that resumes them each frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    /// <summary>
    /// Only isDone is kept, whereas Unity's AsyncOperation also has progress, priority,
    /// allowSceneActivation and a completed event.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        internal volatile bool m_Done;
        internal Func<bool> m_Poll;   // for work done elsewhere (a web request)
        public bool isDone { get { return m_Done || (m_Poll != null && (m_Done = m_Poll())); } }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal IEnumerator m_Routine;
        internal MonoBehaviour m_Owner;
        internal bool m_Done;
        // what it waits for
        internal int m_ResumeFrame;
        internal float m_ResumeTime;
        internal bool m_EndOfFrame;
        internal Func<bool> m_Ready;      // an operation or custom instruction: resumed once it is ready
        internal Coroutine m_WaitingOn;   // a nested coroutine: resumed as soon as that one ends
    }

    internal static class Coroutines
    {
        static readonly List<Coroutine> s_Running = new List<Coroutine>();
        static bool s_InEndOfFrame;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy || owner.m_Destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { m_Routine = routine, m_Owner = owner };
            s_Running.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            bool more;
            try
            {
                more = c.m_Routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (c.m_Done) return;   // stopped from inside
            if (more)
            {
                Wait(c, c.m_Routine.Current);
                return;
            }
            Finish(c);
            foreach (Coroutine parent in s_Running.ToArray())
            {
                if (!parent.m_Done && ReferenceEquals(parent.m_WaitingOn, c))
                {
                    parent.m_WaitingOn = null;
                    Step(parent);
                }
            }
        }

        static void Wait(Coroutine c, object y)
        {
            c.m_Ready = null;
            c.m_WaitingOn = null;
            c.m_EndOfFrame = false;
            c.m_ResumeTime = 0f;
            c.m_ResumeFrame = Time.frameCount + 1;
            switch (y)
            {
                case WaitForSeconds w:
                    c.m_ResumeTime = Time.time + w.m_Seconds;
                    break;
                case WaitForEndOfFrame _:
                    c.m_EndOfFrame = true;
                    c.m_ResumeFrame = s_InEndOfFrame ? Time.frameCount + 1 : Time.frameCount;
                    break;
                case Coroutine other:
                    c.m_WaitingOn = other;
                    c.m_ResumeFrame = 0;
                    break;
                case AsyncOperation op:
                    c.m_Ready = () => op.isDone;
                    c.m_ResumeFrame = 0;
                    break;
                case CustomYieldInstruction ci:
                    c.m_Ready = () => !ci.keepWaiting;
                    c.m_ResumeFrame = 0;
                    break;
                case IEnumerator nested:
                    Coroutine child = Start(c.m_Owner, nested);
                    if (child != null)
                    {
                        c.m_WaitingOn = child;
                        c.m_ResumeFrame = 0;
                    }
                    break;
            }
        }

        static void Finish(Coroutine c)
        {
            c.m_Done = true;
            s_Running.Remove(c);
        }

        // Resumes the coroutines whose wait is over: after Update (endOfFrame false) or at the end of the frame.
        internal static void Resume(bool endOfFrame)
        {
            s_InEndOfFrame = endOfFrame;
            try
            {
                foreach (Coroutine c in s_Running.ToArray())
                {
                    if (c.m_Done || c.m_EndOfFrame != endOfFrame) continue;
                    if (c.m_Owner.m_Destroyed) { Finish(c); continue; }
                    if (Time.frameCount < c.m_ResumeFrame || Time.time < c.m_ResumeTime) continue;
                    if ((c.m_Ready != null && !c.m_Ready()) || (c.m_WaitingOn != null && !c.m_WaitingOn.m_Done)) continue;
                    Step(c);
                }
            }
            finally
            {
                s_InEndOfFrame = false;
            }
        }

        internal static void Stop(MonoBehaviour owner, Coroutine c)
        {
            if (!ReferenceEquals(c, null) && ReferenceEquals(c.m_Owner, owner) && !c.m_Done) Finish(c);
        }
        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine c in s_Running.ToArray())
                if (ReferenceEquals(c.m_Owner, owner)) Finish(c);
        }
        internal static void Clear()
        {
            foreach (Coroutine c in s_Running.ToArray()) c.m_Done = true;
            s_Running.Clear();
        }
    }
}
