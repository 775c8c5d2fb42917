using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.GameObject: the static Find, by name or "a/b/c" path, through which
/// a Lua window controller reaches a button of an open window.
/// </summary>
public class UnityEngine_GameObjectWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Find", Find),
		};

		LuaScriptMgr.RegisterLib(L, "GameObject", typeof(UnityEngine.GameObject), regs, new LuaField[0], typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.GameObject o = UnityEngine.GameObject.Find(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
