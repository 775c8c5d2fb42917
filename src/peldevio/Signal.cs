using System;
using System.Collections.Generic;

namespace peldevio
{
    /// <summary>
    /// A change notice: Dispatch calls every listener with the signal itself, so one handler can
    /// tell several signals apart. Models dispatch from network threads too; listeners hand their
    /// work to the main thread (Loom).
    /// </summary>
    public class Signal
    {
        private readonly List<Action<Signal>> mListeners = new List<Action<Signal>>();

        public void AddListener(Action<Signal> listener)
        {
            lock (mListeners)
            {
                mListeners.Add(listener);
            }
        }

        public void RemoveListener(Action<Signal> listener)
        {
            lock (mListeners)
            {
                mListeners.Remove(listener);
            }
        }

        public void Dispatch()
        {
            Action<Signal>[] listeners;
            lock (mListeners)
            {
                listeners = mListeners.ToArray();
            }
            foreach (Action<Signal> listener in listeners)
            {
                listener(this);
            }
        }
    }
}
