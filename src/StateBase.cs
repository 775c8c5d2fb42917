/*
 * Base for game states that watches Signal objects, marks changed ones dirty and batches them into
 * one main-thread call to handleSignals through Loom. It also binds message handlers found by
 * reflection. Each constructor stores the new object in a static field, so instance returns the
 * state built last. bind subscribes a signal once; doStart re-adds the listeners and dirties every
 * observed signal, while doDestroy removes them and drops any queued batch.
 */
using System;
using UnityEngine;
using peldevio;
using System.Collections.Generic;
using System.Reflection;
public class StateBase
{
    protected static StateBase s_instance = null;
    public bool enable = true;
    readonly HashSet<Signal> dirties = new HashSet<Signal>();
    readonly HashSet<Signal> observerables = new HashSet<Signal>();

  
	public StateBase ()
	{
        s_instance = this;
    }
     public StateBase(string code)
     {
         s_instance = this;
	 }

     public static StateBase instance
     {
         get
         {
             return s_instance;
         }
     }

    public void bind(Signal signal)
    {
        bind(signal, true);
    }

    public void bind(Signal signal, bool initDispatch)
    {
        lock (this)
        {
            // Add returns false for a signal that is already bound, so a duplicate bind attaches
            // no second listener. When enable is false the signal is still recorded, but it gets
            // no listener and no initial dispatch.
            if (observerables.Add(signal) && enable)
            {
                signal.AddListener(onSignalChange);
                if (initDispatch)
                {
                    onSignalChange(signal);
                }
            }
        }
    }

    void onSignalChange(Signal signal)
    {
        lock (this)
        {
            if (observerables.Contains(signal))
            {
                // Dirty signals are kept in a set, so several changes to one signal before the
                // queued call runs are handled once.
                dirties.Add(signal);
                onSignalChange();
            }
        }
    }

    void onSignalChange()
    {
        // Consolidate the main-thread handling of this callback.
        // Synchronous callbacks while iterating over contexts causes problems trying to modify the HashSet.
        // It's also kind of stupid to do the same state update multiple times in a single frame.
        Loom.QueueOnMainThread(_handleSignals);
    }

    void _handleSignals()
    {
        Signal[] dirtyValues;
        // The set is copied and cleared under the lock, so signals that change while handleSignals
        // runs start a fresh batch.
        lock (this)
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

    protected virtual void doStart()
    {
        foreach (Signal signal in observerables)
        {
            signal.AddListener(onSignalChange);
            dirties.Add(signal);
        }
        onSignalChange();
    }

    protected virtual void doDestroy()
    {
        lock (this)
        {
            foreach (Signal signal in observerables)
            {
                signal.RemoveListener(onSignalChange);
            }
            observerables.Clear();
            dirties.Clear();
            Loom.UnQueueOnMainThread(_handleSignals);
        }
    }

    #region		--------FSM--------

    public enum StateBase_Func
    {
        OnConnected_master = 0,
        OnDisconnected_master = 1,       
        OnConnected_game = 2,
        OnDisconnected_game = 3,
       
    }
    
    public virtual void OnEnter(){  }
	public virtual void OnExit(){  }
    
    public virtual void OnUpdate(long delta=0){   }

    /// <summary>
    /// For each enum name, a non-public instance method with that name is bound as a
    /// GameMessageFunc. The false argument makes CreateDelegate return null instead of throwing
    /// when the signature does not fit, and such methods are skipped. The enum's integer value,
    /// cast to ClientMsg, is the message id.
    /// </summary>
    protected virtual void RegistHandler(Type funcenum)
    {
        string[] names = Enum.GetNames(funcenum);

        foreach (string name in names)
        {
            MethodInfo info = this.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
            if(info == null)
                continue;

            Delegate func = System.Delegate.CreateDelegate(typeof(GameMessageFunc), this, info, false);
            if (func != null)
                GameMessageManager.RegistMessage((ClientMsg)(int)Enum.Parse(funcenum, name), (GameMessageFunc)func);
        }
    }

    protected virtual void UnregistHandler()
    {

    }

    protected virtual void OnConnected_master(GameMessage msg)
    {
    }

    protected virtual void OnDisconnected_master(GameMessage msg)
    {
    }

    protected virtual void OnConnected_game(GameMessage msg)
    {
    }

    protected virtual void OnDisconnected_game(GameMessage msg)
    {
    }
    #endregion
      
}
