/*
 * Caches the scene's UI and HUD root objects in static fields when the component wakes.
 */
using UnityEngine;
/// <summary>
/// UI管理
/// </summary>
public class WindowRoot:MonoBehaviour
{
    public static GameObject UI;
    public static GameObject HUD;

    void Awake()
    {
        UI = GameObject.Find("UI");
        HUD = GameObject.Find("HUD");
    }

}
