using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// One coroutine started by a CoroutineManager. Its first step runs on the frame after Start, so
/// the code that starts it can finish setting up what the routine reads (FightMainView.Init starts
/// its timers before it finds its labels).
/// </summary>
public class Task
{
    private readonly IEnumerator mRoutine;
    private Coroutine mCoroutine;
    private bool mStopped;

    /// <summary>
    /// Called once when the task ends or is stopped.
    /// </summary>
    internal Action<Task> Finished;

    public Task(IEnumerator routine)
    {
        mRoutine = routine;
    }

    public bool Running { get; private set; }

    public void Start()
    {
        if (Running || mStopped)
        {
            return;
        }
        Running = true;
        mCoroutine = TaskManager.TaskRunner.StartCoroutine(Run());
    }

    public void Stop()
    {
        mStopped = true;
        if (!Running)
        {
            return;
        }
        if (mCoroutine != null)
        {
            TaskManager.TaskRunner.StopCoroutine(mCoroutine);
        }
        End();
    }

    private IEnumerator Run()
    {
        try
        {
            yield return null;
            while (!mStopped && mRoutine.MoveNext())
            {
                yield return mRoutine.Current;
            }
        }
        finally
        {
            End();
        }
    }

    private void End()
    {
        if (!Running)
        {
            return;
        }
        Running = false;
        if (Finished != null)
        {
            Finished(this);
        }
    }
}
