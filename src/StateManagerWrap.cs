/*
 * Exposes StateManager to Lua as a library named StateManager through LuaScriptMgr.RegisterLib,
 * following the same pattern as the StateBase bindings. Every instance callback takes the receiver
 * from stack index 1, converts at most one further argument, forwards the call and returns the
 * count of values it pushed. Instance is the only registered field and has no setter, so Lua can
 * read the shared StateManager but cannot replace it. getCurrentState hands a StateBase back to
 * Lua, where its methods resolve through the StateBase library.
 */
using System;
using LuaInterface;

public class StateManagerWrap
{
	public StateManagerWrap()
	{
	}

	private static Type classType = typeof(StateManager);

	public static void Register(IntPtr L)
	{
		// The lifecycle names such as OnAwake, OnStart, OnUpdate and OnDestroy are forwarded as
		// ordinary method calls. The order in which they run is therefore decided by whatever Lua
		// code calls them.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("getCurrentState", new LuaCSFunction(StateManagerWrap.getCurrentState)),
			new LuaMethod("OnAwake", new LuaCSFunction(StateManagerWrap.OnAwake)),
			new LuaMethod("OnStart", new LuaCSFunction(StateManagerWrap.OnStart)),
			new LuaMethod("OnDestroy", new LuaCSFunction(StateManagerWrap.OnDestroy)),
			new LuaMethod("Enable", new LuaCSFunction(StateManagerWrap.Enable)),
			new LuaMethod("OnRestart", new LuaCSFunction(StateManagerWrap.OnRestart)),
			new LuaMethod("OnApplicationQuit", new LuaCSFunction(StateManagerWrap.OnApplicationQuit)),
			new LuaMethod("OnApplicationFocus", new LuaCSFunction(StateManagerWrap.OnApplicationFocus)),
			new LuaMethod("OnUpdate", new LuaCSFunction(StateManagerWrap.OnUpdate)),
			new LuaMethod("ChangeState", new LuaCSFunction(StateManagerWrap.ChangeState)),
			new LuaMethod("New", new LuaCSFunction(StateManagerWrap._CreateStateManager)),
			new LuaMethod("GetClassType", new LuaCSFunction(StateManagerWrap.GetClassType)),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", new LuaCSFunction(StateManagerWrap.get_Instance), null),
		};

		LuaScriptMgr.RegisterLib(L, "StateManager", typeof(StateManager), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateStateManager(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			StateManager obj = new StateManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: StateManager.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, StateManager.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getCurrentState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StateManager obj = (StateManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateManager");
		StateBase o = obj.getCurrentState();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAwake(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StateManager obj = (StateManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateManager");
		obj.OnAwake();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StateManager obj = (StateManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateManager");
		obj.OnStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StateManager obj = (StateManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateManager");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Enable(IntPtr L)
	{
		// Enable and OnApplicationFocus both expect the receiver plus one boolean at index 2,
		// which is why the count given is 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		StateManager obj = (StateManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateManager");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.Enable(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StateManager obj = (StateManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateManager");
		obj.OnRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnApplicationQuit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StateManager obj = (StateManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateManager");
		obj.OnApplicationQuit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnApplicationFocus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		StateManager obj = (StateManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateManager");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.OnApplicationFocus(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdate(IntPtr L)
	{
		// Unlike the StateBase OnUpdate binding, this passes no time value, so the receiver is the
		// only counted argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		StateManager obj = (StateManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateManager");
		obj.OnUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		StateManager obj = (StateManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateManager");
		// The state name at index 2 is read with GetLuaString and passed unchanged to
		// StateManager.ChangeState.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ChangeState(arg0);
		return 0;
	}
}
