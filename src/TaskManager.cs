using UnityEngine;

/// <summary>
/// Runs the coroutine tasks of every CoroutineManager on one hidden behaviour that survives scene
/// loads, so each yield (null, true, WaitForSeconds, WaitForEndOfFrame, WWW, a nested IEnumerator)
/// waits as it does in a Unity coroutine. A restart stops them all.
/// </summary>
public class TaskManager : IGlobalComServer
{
    private static Runner s_Runner;

    /// <summary>
    /// The behaviour the tasks run on; made on first use.
    /// </summary>
    internal static MonoBehaviour TaskRunner
    {
        get
        {
            if (s_Runner == null)
            {
                GameObject go = new GameObject("TaskManager");
                go.hideFlags = HideFlags.HideAndDontSave;
                Object.DontDestroyOnLoad(go);
                s_Runner = go.AddComponent<Runner>();
            }
            return s_Runner;
        }
    }

    internal sealed class Runner : MonoBehaviour
    {
    }

    public void OnAwake()
    {
        Debug.Log("TaskManager: created");
    }

    public void OnStart()
    {
        Debug.Log("TaskManager: started");
    }

    public void OnUpdate() { }

    public void OnDestroy()
    {
        StopAll();
    }

    public void Enable(bool b) { }

    /// <summary>
    /// Tasks started before a restart must not run into the restarted game.
    /// </summary>
    public void OnRestart()
    {
        StopAll();
    }

    public void OnApplicationQuit() { }

    public void OnApplicationFocus(bool isFocus) { }

    private static void StopAll()
    {
        if (s_Runner != null)
        {
            s_Runner.StopAllCoroutines();
            Object.Destroy(s_Runner.gameObject);
        }
        s_Runner = null;
    }
}
