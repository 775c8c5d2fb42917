using System;
using System.Collections.Generic;
using UnityEngine;

namespace peldevio
{
    /// <summary>
    /// Runs work handed over from other threads (network callbacks, model signals) on the main
    /// thread, once per frame, in the order it was queued.
    /// </summary>
    public class Loom : MonoBehaviour
    {
        private static Loom s_current;
        private static readonly List<Action> s_queued = new List<Action>();
        private readonly List<Action> mRunning = new List<Action>();

        /// <summary>
        /// The pump object; made on first use, which must be on the main thread.
        /// </summary>
        public static Loom Current
        {
            get
            {
                if (s_current == null)
                {
                    GameObject go = new GameObject("Loom");
                    DontDestroyOnLoad(go);
                    s_current = go.AddComponent<Loom>();
                }
                return s_current;
            }
        }

        public static void QueueOnMainThread(Action action)
        {
            lock (s_queued)
            {
                s_queued.Add(action);
            }
        }

        public static void UnQueueOnMainThread(Action action)
        {
            lock (s_queued)
            {
                s_queued.RemoveAll(a => a == action);
            }
        }

        void Update()
        {
            lock (s_queued)
            {
                mRunning.AddRange(s_queued);
                s_queued.Clear();
            }
            foreach (Action action in mRunning)
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            mRunning.Clear();
        }
    }
}
