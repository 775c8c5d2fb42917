using UnityEngine;

/// <summary>
/// Holds the delegate type that the Lua delegate test hands to C# (DelegateFactory).
/// </summary>
public class TestLuaDelegate
{
    public delegate void VoidDelegate(GameObject go);
}
