// Stand-in for NGUI: NGUITools (activation helpers; setActive(Transform, bool) is the project's addition).
using UnityEngine;

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }

    public static void setActive(Transform t, bool state)
    {
        if (t != null) t.gameObject.SetActive(state);
    }
}
