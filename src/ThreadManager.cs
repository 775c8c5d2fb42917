/*
 * Runs queued jobs on one background worker thread. AddEvent enqueues a job with its callback
 * under the queue's lock and pulses the worker, and Run dequeues the jobs one at a time. Init must
 * run first, since only it starts the worker; jobs added before then wait in the queue. OnDestroy
 * ends the loop, drops pending jobs and wakes the worker so it can leave its wait. A job whose key
 * is not "UpdateDownload" is dequeued and dropped, and a failed download is only logged, so its
 * callback never runs.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.IO;
using System.Threading;
using peldevio;

/// <summary>
/// Runs file jobs (downloads) on one worker thread, in the order they were added, and reports each
/// finished job to its callback on the main thread.
/// </summary>
public class ThreadManager
{
    private readonly Queue<KeyValuePair<ThreadEvent, Action<NotiData>>> mEvents = new Queue<KeyValuePair<ThreadEvent, Action<NotiData>>>();
    private Thread mThread;
    /// <summary>
    /// The worker reads this outside the lock, so volatile lets it see OnDestroy's false.
    /// </summary>
    private volatile bool mRunning;

    public void Init()
    {
        mRunning = true;
        // A background thread does not keep the process alive when the application exits.
        mThread = new Thread(Run);
        mThread.IsBackground = true;
        mThread.Start();
    }

    public void AddEvent(ThreadEvent ev, Action<NotiData> func)
    {
        lock (mEvents)
        {
            mEvents.Enqueue(new KeyValuePair<ThreadEvent, Action<NotiData>>(ev, func));
            Monitor.Pulse(mEvents);
        }
    }

    public void OnDestroy()
    {
        mRunning = false;
        lock (mEvents)
        {
            mEvents.Clear();
            Monitor.Pulse(mEvents);
        }
    }

    void Run()
    {
        while (mRunning)
        {
            KeyValuePair<ThreadEvent, Action<NotiData>> job;
            lock (mEvents)
            {
                if (mEvents.Count == 0)
                {
                    // Checked again under the lock so a stop that came after the loop test does
                    // not leave the worker waiting; OnDestroy pulses under the same lock.
                    if (mRunning)
                    {
                        Monitor.Wait(mEvents);
                    }
                    continue;
                }
                job = mEvents.Dequeue();
            }
            if (job.Key.Key == "UpdateDownload")
            {
                string url = (string)job.Key.evParams[0];
                string file = (string)job.Key.evParams[1];
                try
                {
                    using (HttpClient client = new HttpClient())
                    {
                        File.WriteAllBytes(file, client.GetByteArrayAsync(url).Result);
                    }
                    NotiData data = new NotiData(job.Key.Key, file);
                    Loom.QueueOnMainThread(() => job.Value(data));
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError("download " + url + ": " + e.Message);
                }
            }
        }
    }
}
