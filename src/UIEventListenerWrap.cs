/*
 * Exposes to Lua a table named UIEventListener, built on MonoBehaviour's binding, with the method
 * Get and the field onClick. Get takes exactly one GameObject and pushes the listener that
 * UIEventListener.Get returns for it. Reading onClick pushes the current delegate. Assigning
 * onClick stores either a wrapped Lua function or a .NET delegate object.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for NGUI's UIEventListener: Get(go) and the onClick delegate, which is how a Lua
/// window controller binds a button (MainViewCtrl).
/// </summary>
public class UIEventListenerWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Get", Get),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("onClick", get_onClick, set_onClick),
		};

		LuaScriptMgr.RegisterLib(L, "UIEventListener", typeof(UIEventListener), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UIEventListener o = UIEventListener.Get(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		UIEventListener obj = (UIEventListener)LuaScriptMgr.GetLuaObject(L, 1);
		// luaL_error raises a Lua error, so the nil case does not go on to read onClick.
		if (obj == null)
		{
			LuaDLL.luaL_error(L, "attempt to index onClick on a nil value");
		}
		LuaScriptMgr.Push(L, obj.onClick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClick(IntPtr L)
	{
		UIEventListener obj = (UIEventListener)LuaScriptMgr.GetLuaObject(L, 1);
		if (obj == null)
		{
			LuaDLL.luaL_error(L, "attempt to index onClick on a nil value");
		}
		// The new value is taken from stack slot 3, after the object in slot 1.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			obj.onClick = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIEventListener.VoidDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Replaces any earlier click handler rather than adding to it; the Lua function gets
			// the clicked GameObject as its one argument.
			obj.onClick = (UnityEngine.GameObject param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}
		return 0;
	}
}
