using System.Collections.Generic;

/// <summary>
/// A job for ThreadManager's worker: Key names it ("UpdateDownload": evParams url, local file).
/// </summary>
public class ThreadEvent
{
    public string Key;
    public List<object> evParams = new List<object>();
}
