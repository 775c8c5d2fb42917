using System.Collections.Generic;
using peldevio;
using UnityEngine;

/// <summary>
/// Base of the window views. A view is the SolvaLio singleton of its class, and CtrlManager opens
/// that object, so X.Instance is the open window's view. CtrlManager sets transform, gameObject and
/// uiWindow and then calls Init; bind(signal) has handleSignals called on the main thread (through
/// Loom) with the signals that fired, as StateBase does; the base Destroy releases the bindings.
/// </summary>
public class BaseView<T> : SolvaLio.Singleton<T>, IView where T : new()
{
    readonly HashSet<Signal> dirties = new HashSet<Signal>();
    readonly HashSet<Signal> observerables = new HashSet<Signal>();

    public WinResurceCfg WinResCfg { get; set; }

    public Transform transform { get; set; }

    public GameObject gameObject { get; set; }

    /// <summary>
    /// The object a view's open and close effects act on.
    /// </summary>
    public GameObject AnimationRoot { get; set; }

    public TUIWindow uiWindow { get; set; }

    public virtual void Init()
    {
    }

    public virtual void Destroy()
    {
        lock (observerables)
        {
            foreach (Signal signal in observerables)
            {
                signal.RemoveListener(onSignalChange);
            }
            observerables.Clear();
            dirties.Clear();
        }
        Loom.UnQueueOnMainThread(_handleSignals);
    }

    public virtual void RefreshUI()
    {
    }

    public virtual void RegisterUpdateHandler()
    {
    }

    public virtual void CancelUpdateHandler()
    {
    }

    public virtual void HandleAfterOpenView()
    {
    }

    public virtual void HandleBeforeCloseView()
    {
    }

    /// <summary>
    /// Subscribes once per signal and handles it right away (on the next Loom pump), so the view
    /// shows the current value.
    /// </summary>
    public void bind(Signal signal)
    {
        lock (observerables)
        {
            if (observerables.Add(signal))
            {
                signal.AddListener(onSignalChange);
                onSignalChange(signal);
            }
        }
    }

    /// <summary>
    /// May run on any thread; the handling is queued once per batch.
    /// </summary>
    void onSignalChange(Signal signal)
    {
        lock (observerables)
        {
            if (observerables.Contains(signal))
            {
                bool queued = dirties.Count > 0;
                dirties.Add(signal);
                if (!queued)
                {
                    Loom.QueueOnMainThread(_handleSignals);
                }
            }
        }
    }

    void _handleSignals()
    {
        Signal[] dirtyValues;
        lock (observerables)
        {
            dirtyValues = new Signal[dirties.Count];
            dirties.CopyTo(dirtyValues);
            dirties.Clear();
        }
        handleSignals(dirtyValues);
    }

    public virtual void handleSignals(Signal[] dirties)
    {
    }
}
