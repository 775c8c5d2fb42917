using UnityEngine;

/// <summary>
/// The Lua-side controller a window may carry (TUIWindow.luaCtrl); C# reads nothing from it.
/// </summary>
public class LuaBehaviour : MonoBehaviour
{
}
