// Stand-in for NGUI's UIFollowTarget (a HUD widget that follows a 3D object; here it keeps its target).
using UnityEngine;

public class UIFollowTarget : MonoBehaviour
{
    public Transform target;
}
