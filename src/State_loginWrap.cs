/// <summary>
/// Exposes State_login to Lua under the name State_login, with StateBase as the base type, using
/// the same layout as the other state wrappers. That layout is a method table of static callbacks,
/// a field table of getter/setter pairs for CurrentState and nickName, and a zero-argument New.
/// Method callbacks check the total argument count including self, pull self from stack index 1 and
/// the rest in order, then call the State_login member. Field setters take the new value from index
/// 3. Only New, GetClassType and the two getters return a value to Lua.
/// </summary>
public class State_loginWrap
{

	/// <summary>
	/// Cached Type pushed by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(State_login);


	public State_loginWrap()
	{
	}

	public static void Register(nint L)
	{
		// These are the Lua-visible method names. New and GetClassType point at wrapper-only
		// callbacks rather than State_login members.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("connectAndLogin", connectAndLogin),
			new LuaMethod("setBattleServerIP", setBattleServerIP),
			new LuaMethod("setSDKServerURL", setSDKServerURL),
			new LuaMethod("rename", rename),
			new LuaMethod("handleSignals", handleSignals),
			new LuaMethod("OnEnter", OnEnter),
			new LuaMethod("OnExit", OnExit),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("New", _CreateState_login),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Both fields can be read and written from Lua. Both are instance fields, so each accessor
		// needs the object at index 1.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("CurrentState", get_CurrentState, set_CurrentState),
			new LuaField("nickName", get_nickName, set_nickName),
		};

		LuaScriptMgr.RegisterLib(L, "State_login", typeof(State_login), regs, fields, typeof(StateBase));
	}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateState_login(nint L)
	{
		// Any argument at all, counted by lua_gettop, sends New to the error; only a bare call
		// creates an object.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
				State_login obj = new State_login();
				LuaScriptMgr.PushObject(L, obj);
				return 1;
		}
		
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: State_login.New");
		return 0;
	}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(nint L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CurrentState(nint L)
	{
		// When index 1 holds no State_login, a table gets the unknown-member error and any other
		// value gets the nil-index error.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		State_login obj = (State_login)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				 LuaInterface.LuaDLL.luaL_error(L, "unknown member name CurrentState");
			}
			else
			{
				 LuaInterface.LuaDLL.luaL_error(L, "attempt to index CurrentState on a nil value");
			}
		}

		// CurrentState is a State_login.DetailState value, pushed as one result.
		LuaScriptMgr.Push(L, obj.CurrentState);
		return 1;
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_nickName(nint L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		State_login obj = (State_login)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				 LuaInterface.LuaDLL.luaL_error(L, "unknown member name nickName");
			}
			else
			{
				 LuaInterface.LuaDLL.luaL_error(L, "attempt to index nickName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.nickName);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_CurrentState(nint L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		State_login obj = (State_login)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				 LuaInterface.LuaDLL.luaL_error(L, "unknown member name CurrentState");
			}
			else
			{
				 LuaInterface.LuaDLL.luaL_error(L, "attempt to index CurrentState on a nil value");
			}
		}

		// The value at index 3 is converted by GetNetObject for the DetailState type, then unboxed
		// by the cast.
		obj.CurrentState = (State_login.DetailState)LuaScriptMgr.GetNetObject(L, 3, typeof(State_login.DetailState));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_nickName(nint L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		State_login obj = (State_login)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				 LuaInterface.LuaDLL.luaL_error(L, "unknown member name nickName");
			}
			else
			{
				 LuaInterface.LuaDLL.luaL_error(L, "attempt to index nickName on a nil value");
			}
		}

		// Reads with GetString, unlike the method callbacks below, which read strings with
		// GetLuaString.
		obj.nickName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int connectAndLogin(nint L)
	{
		// Seven counts self plus six arguments: a string, an int, then four strings, in the same
		// stack order as connectAndLogin's parameters.
		LuaScriptMgr.CheckArgsCount(L, 7);
		State_login obj = (State_login)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_login");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The Lua number is cast to int, truncating any fraction, so 3.7 becomes 3.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		string arg4 = LuaScriptMgr.GetLuaString(L, 6);
		string arg5 = LuaScriptMgr.GetLuaString(L, 7);
		obj.connectAndLogin(arg0,arg1,arg2,arg3,arg4,arg5);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setBattleServerIP(nint L)
	{
		// Self plus two strings, so the count is 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		State_login obj = (State_login)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_login");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.setBattleServerIP(arg0,arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setSDKServerURL(nint L)
	{
		// Self plus one string, so the count is 2; rename follows the same shape.
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_login obj = (State_login)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_login");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.setSDKServerURL(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int rename(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_login obj = (State_login)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_login");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.rename(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int handleSignals(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_login obj = (State_login)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_login");
		// Index 2 is converted into a Signal array.
		peldevio.Signal[] arg0 = LuaScriptMgr.GetArrayObject<peldevio.Signal>(L, 2);
		obj.handleSignals(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnEnter(nint L)
	{
		// Self only, so the count is 1; OnExit follows the same shape.
		LuaScriptMgr.CheckArgsCount(L, 1);
		State_login obj = (State_login)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_login");
		obj.OnEnter();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnExit(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		State_login obj = (State_login)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_login");
		obj.OnExit();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnUpdate(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_login obj = (State_login)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_login");
		// The cast to long drops the fraction, as in the other wrappers' OnUpdate.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
		obj.OnUpdate(arg0);
		return 0;
	}
}
