using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using peldevio;

/// <summary>
/// Downloads one file on a thread of the given priority; when the file is written, calls back on
/// the main thread with the same local path it was given. A failed download is logged.
/// </summary>
public class HttpDownLoad
{
    private HttpClient mClient;

    public void DownLoad(string url, string localFile, Action<string> callBack, ThreadPriority priority)
    {
        mClient = new HttpClient();
        HttpClient client = mClient;
        Thread thread = new Thread(() =>
        {
            try
            {
                byte[] bytes = client.GetByteArrayAsync(url).Result;
                File.WriteAllBytes(localFile, bytes);
                Loom.QueueOnMainThread(() => callBack(localFile));
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("download " + url + ": " + e.Message);
            }
        });
        thread.Priority = priority;
        thread.IsBackground = true;
        thread.Start();
    }

    public void Close()
    {
        if (mClient != null)
        {
            mClient.Dispose();
            mClient = null;
        }
    }
}
