/*
 * Exposes StateBase to Lua as a library named StateBase. Register builds tables of method
 * callbacks and field accessors and passes them to LuaScriptMgr.RegisterLib, with object as the
 * base type. Each callback takes the receiver from stack index 1 and converts any further
 * arguments into .NET values. It then calls the matching StateBase member and returns the number
 * of values it pushed back onto the Lua stack.
 */
using System;
using LuaInterface;

public class StateBaseWrap
{
	public StateBaseWrap()
	{
	}

	private static Type classType = typeof(StateBase);

	public static void Register(IntPtr L)
	{
		// These are the Lua-side names; New maps to the constructor wrapper rather than to a
		// StateBase method.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("bind", new LuaCSFunction(StateBaseWrap.bind)),
			new LuaMethod("handleSignals", new LuaCSFunction(StateBaseWrap.handleSignals)),
			new LuaMethod("OnEnter", new LuaCSFunction(StateBaseWrap.OnEnter)),
			new LuaMethod("OnExit", new LuaCSFunction(StateBaseWrap.OnExit)),
			new LuaMethod("OnUpdate", new LuaCSFunction(StateBaseWrap.OnUpdate)),
			new LuaMethod("New", new LuaCSFunction(StateBaseWrap._CreateStateBase)),
			new LuaMethod("GetClassType", new LuaCSFunction(StateBaseWrap.GetClassType)),
		};

		// enable has a getter and a setter, while instance has a null setter, so Lua can read
		// instance but not assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("enable", new LuaCSFunction(StateBaseWrap.get_enable), new LuaCSFunction(StateBaseWrap.set_enable)),
			new LuaField("instance", new LuaCSFunction(StateBaseWrap.get_instance), null),
		};

		LuaScriptMgr.RegisterLib(L, "StateBase", typeof(StateBase), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateStateBase(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			StateBase obj = new StateBase();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1)
		{
			string _stateName = LuaScriptMgr.GetString(L, 1);
			StateBase obj = new StateBase(_stateName);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: StateBase.New");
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
	private static int get_enable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StateBase obj = (StateBase)o;

		// Index 1 holds the value being indexed; when it is not a StateBase, the message tells a
		// Lua table (unknown member) apart from anything else (indexing nil).
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, StateBase.instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StateBase obj = (StateBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enable on a nil value");
			}
		}

		// For an assignment the stack holds the object, the key and the new value in that order,
		// so the value is read from index 3.
		obj.enable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int bind(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// A Lua call obj:bind(sig) passes obj as index 1, so counts of 2 and 3 mean one or two
		// real arguments and choose the bind overload.
		if (count == 2)
		{
			StateBase obj = (StateBase)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateBase");
			peldevio.Signal arg0 = (peldevio.Signal)LuaScriptMgr.GetNetObject(L, 2, typeof(peldevio.Signal));
			obj.bind(arg0);
			return 0;
		}
		else if (count == 3)
		{
			StateBase obj = (StateBase)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateBase");
			peldevio.Signal arg0 = (peldevio.Signal)LuaScriptMgr.GetNetObject(L, 2, typeof(peldevio.Signal));
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			obj.bind(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: StateBase.bind");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int handleSignals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		StateBase obj = (StateBase)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateBase");
		// The Lua value at index 2 is converted to a Signal array before handleSignals receives
		// it.
		peldevio.Signal[] arg0 = LuaScriptMgr.GetArrayObject<peldevio.Signal>(L, 2);
		obj.handleSignals(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEnter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StateBase obj = (StateBase)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateBase");
		obj.OnEnter();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnExit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StateBase obj = (StateBase)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateBase");
		obj.OnExit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		StateBase obj = (StateBase)LuaScriptMgr.GetNetObjectSelf(L, 1, "StateBase");
		// The cast to long drops any fractional part of the Lua number, so 33.9 reaches OnUpdate
		// as 33.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
		obj.OnUpdate(arg0);
		return 0;
	}
}
