/*
 * Exposes IGlobalComServer's lifecycle and enable methods to Lua scripts. Register pairs each
 * Lua-visible name with a static callback and hands the table to LuaScriptMgr.RegisterLib under
 * the name "IGlobalComServer". Each callback checks the Lua argument count, takes the instance
 * from stack slot 1, reads a boolean from slot 2 where needed, and forwards the call. Its return
 * value is the number of results pushed back to Lua. Scripts can drive existing instances but
 * cannot create new ones.
 */
using System;
using LuaInterface;

public class IGlobalComServerWrap
{
	/// <summary>
	/// Cached once so GetClassType can push the same Type object on every call.
	/// </summary>
	static Type classType = typeof(IGlobalComServer);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnAwake", OnAwake),
			new LuaMethod("OnStart", OnStart),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("Enable", Enable),
			new LuaMethod("OnRestart", OnRestart),
			new LuaMethod("OnApplicationQuit", OnApplicationQuit),
			new LuaMethod("OnApplicationFocus", OnApplicationFocus),
			new LuaMethod("New", _CreateIGlobalComServer),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The type exposes no fields or properties, but an empty array is still passed to
		// RegisterLib.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "IGlobalComServer", typeof(IGlobalComServer), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateIGlobalComServer(IntPtr L)
	{
		// Raises a Lua error, so calling New from a script always fails.
		LuaDLL.luaL_error(L, "IGlobalComServer class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// One result, the Type object, is left on the Lua stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAwake(IntPtr L)
	{
		// The count includes self, because obj:OnAwake() passes the object as its only argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		IGlobalComServer obj = (IGlobalComServer)LuaScriptMgr.GetNetObjectSelf(L, 1, "IGlobalComServer");
		obj.OnAwake();
		// Zero means nothing is returned to the Lua caller.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IGlobalComServer obj = (IGlobalComServer)LuaScriptMgr.GetNetObjectSelf(L, 1, "IGlobalComServer");
		obj.OnStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IGlobalComServer obj = (IGlobalComServer)LuaScriptMgr.GetNetObjectSelf(L, 1, "IGlobalComServer");
		obj.OnUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IGlobalComServer obj = (IGlobalComServer)LuaScriptMgr.GetNetObjectSelf(L, 1, "IGlobalComServer");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Enable(IntPtr L)
	{
		// Self plus one flag, as in obj:Enable(true): the object is in slot 1 and the boolean in
		// slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		IGlobalComServer obj = (IGlobalComServer)LuaScriptMgr.GetNetObjectSelf(L, 1, "IGlobalComServer");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.Enable(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IGlobalComServer obj = (IGlobalComServer)LuaScriptMgr.GetNetObjectSelf(L, 1, "IGlobalComServer");
		obj.OnRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnApplicationQuit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IGlobalComServer obj = (IGlobalComServer)LuaScriptMgr.GetNetObjectSelf(L, 1, "IGlobalComServer");
		obj.OnApplicationQuit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnApplicationFocus(IntPtr L)
	{
		// Same argument layout as Enable: self in slot 1 and a boolean in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		IGlobalComServer obj = (IGlobalComServer)LuaScriptMgr.GetNetObjectSelf(L, 1, "IGlobalComServer");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.OnApplicationFocus(arg0);
		return 0;
	}
}
