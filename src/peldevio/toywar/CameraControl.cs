using UnityEngine;

namespace peldevio.toywar
{
/// <summary>
/// Scene hook of the battle camera that Lua can hand to State_gaming.cameraControl. The camera
/// itself is run by BattleCameraMgr; this holds nothing else.
/// </summary>
public class CameraControl : MonoBehaviour
{
}
}
