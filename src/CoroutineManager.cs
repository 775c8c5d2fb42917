/*
 * Keeps the tasks this manager started so they can be stopped as a group; each task drops itself
 * from the list through its Finished callback.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Starts and stops a group of coroutine tasks (the owner's), run by TaskManager.
/// </summary>
public class CoroutineManager
{
    private readonly List<Task> mTasks = new List<Task>();

    public Task StartCoroutine(IEnumerator routine, bool autoStart = true)
    {
        Task task = new Task(routine);
        task.Finished = OnTaskFinished;
        mTasks.Add(task);
        // With autoStart false the task is still listed, so StopAllCoroutine stops it even if it
        // never started.
        if (autoStart)
        {
            task.Start();
        }
        return task;
    }

    public void StopCoroutine(Task task)
    {
        if (task != null)
        {
            task.Stop();
        }
        mTasks.Remove(task);
    }

    public void StopAllCoroutine()
    {
        // The loop runs over a copy while mTasks is already empty.
        Task[] tasks = mTasks.ToArray();
        mTasks.Clear();
        for (int i = 0; i < tasks.Length; i++)
        {
            tasks[i].Stop();
        }
    }

    private void OnTaskFinished(Task task)
    {
        mTasks.Remove(task);
    }
}
