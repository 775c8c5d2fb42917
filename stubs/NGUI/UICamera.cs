// Stand-in for NGUI: UICamera (the event source; here HeadlessHost.Click / Press deliver touches through it the NGUI
// way: OnPress(true), OnPress(false), then OnClick when released on the object that was pressed).
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    // The camera and screen position of the last delivered event.
    public static Camera currentCamera;
    public static Vector2 lastEventPosition;

    static readonly List<GameObject> s_Pressed = new List<GameObject>();

    // A finger down (pressed) or up on the object.
    internal static void Touch(GameObject go, bool pressed)
    {
        currentCamera = null;
        for (Transform t = go.transform; t != null && currentCamera == null; t = t.parent) currentCamera = t.GetComponent<Camera>();
        if (currentCamera == null) currentCamera = Camera.main;
        lastEventPosition = currentCamera != null ? (Vector2)currentCamera.WorldToScreenPoint(go.transform.position) : Vector2.zero;
        if (pressed)
        {
            if (s_Pressed.FindIndex(p => ReferenceEquals(p, go)) < 0) s_Pressed.Add(go);
            Notify(go, "OnPress", true);
            return;
        }
        bool wasPressed = s_Pressed.RemoveAll(p => ReferenceEquals(p, go)) > 0;
        s_Pressed.RemoveAll(p => p == null);
        Notify(go, "OnPress", false);
        if (wasPressed) Notify(go, "OnClick", null);
    }

    static void Notify(GameObject go, string message, object arg)
    {
        if (go != null && go.activeInHierarchy) go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
    }
}
