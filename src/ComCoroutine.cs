/*
 * Wraps MonoBehaviour coroutine calls so other code can run coroutines on this component, and
 * stops them all on destroy or quit.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 需要使用到协程，请从这里开启
/// </summary>
public class ComCoroutine : MonoBehaviour
{
    void OnDestroy()
    {
        StopAllCoroutines();
    }

    public void OnApplicationQuit()
    {
        StopAllCoroutines();
    }

    public Coroutine ComStartCoroutine(IEnumerator ie)
    {
        return StartCoroutine(ie);
    }

    public void ComStopAllCoroutines()
    {
        StopAllCoroutines();
    }
}
