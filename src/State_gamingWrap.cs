/// <summary>
/// Exposes State_gaming to Lua scripts. Register builds a table of method callbacks and a table of
/// field getter/setter pairs, then hands both to LuaScriptMgr.RegisterLib under the Lua name
/// State_gaming, with StateBase as the base type. Each callback is a static function that receives
/// the Lua state handle and reads its arguments off the Lua stack by index. It then calls the
/// matching State_gaming member, pushes any result, and returns how many values it pushed. Field
/// accessors for instance members take the object at stack index 1, and setters take the new value
/// at index 3. The two static fields skip the object.
/// </summary>
public class State_gamingWrap
{

	/// <summary>
	/// Cached Type that GetClassType pushes, so the callback does not evaluate typeof on every
	/// call.
	/// </summary>
	private static System.Type classType = typeof(State_gaming);


	public State_gamingWrap()
	{
	}

	public static void Register(nint L)
	{
		// Each entry pairs the name Lua scripts call with its static callback. New maps to the
		// constructor wrapper and GetClassType to the cached type; neither forwards to a
		// State_gaming method.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("toPixel", toPixel),
			new LuaMethod("handleSignals", handleSignals),
			new LuaMethod("OnSceneComplete", OnSceneComplete),
			new LuaMethod("OnEnter", OnEnter),
			new LuaMethod("OnExit", OnExit),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("OnBattleVictory", OnBattleVictory),
			new LuaMethod("OpenVoice", OpenVoice),
			new LuaMethod("VoiceJoinRoom", VoiceJoinRoom),
			new LuaMethod("VoiceExitRoom", VoiceExitRoom),
			new LuaMethod("New", _CreateState_gaming),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a setter. instance has a null setter, so Lua is offered
		// only reading for it, while _instance can be both read and replaced.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("_instance", get__instance, set__instance),
			new LuaField("m_StartDelay", get_m_StartDelay, set_m_StartDelay),
			new LuaField("m_EndDelay", get_m_EndDelay, set_m_EndDelay),
			new LuaField("cameraControl", get_cameraControl, set_cameraControl),
			new LuaField("instance", get_instance, null),
		};

		// Registration names the library State_gaming and records StateBase as the base type
		// alongside the wrapped type.
		LuaScriptMgr.RegisterLib(L, "State_gaming", typeof(State_gaming), regs, fields, typeof(StateBase));
	}

/// <summary>
/// MonoPInvokeCallback marks each static callback as invoked from native Lua code, which
/// ahead-of-time compiled builds need for methods passed as function pointers. New accepts only an
/// empty argument list. A bare State_gaming.New() gives a stack top of 0 and pushes one new object.
/// Any argument, such as a self passed by a colon call, makes count nonzero and leads to the error.
/// </summary>
[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateState_gaming(nint L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
				State_gaming obj = new State_gaming();
				LuaScriptMgr.PushObject(L, obj);
				return 1;
		}
		
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: State_gaming.New");
		return 0;
	}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(nint L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__instance(nint L)
	{
		// Static field, so no object is read from the stack; the current State_gaming._instance is
		// pushed as the single result.
		LuaScriptMgr.PushObject(L, State_gaming._instance);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_StartDelay(nint L)
	{
		// Instance getters expect the target object at stack index 1. If GetLuaObject yields null,
		// the type check separates a plain Lua table, reported as an unknown member, from nil or
		// any other value, reported as indexing nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		State_gaming obj = (State_gaming)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				 LuaInterface.LuaDLL.luaL_error(L, "unknown member name m_StartDelay");
			}
			else
			{
				 LuaInterface.LuaDLL.luaL_error(L, "attempt to index m_StartDelay on a nil value");
			}
		}

		// Pushes the float as a Lua number, returning one result.
		LuaScriptMgr.Push(L, obj.m_StartDelay);
		return 1;
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_EndDelay(nint L)
	{
		// Same lookup and error pattern as get_m_StartDelay, applied to m_EndDelay.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		State_gaming obj = (State_gaming)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				 LuaInterface.LuaDLL.luaL_error(L, "unknown member name m_EndDelay");
			}
			else
			{
				 LuaInterface.LuaDLL.luaL_error(L, "attempt to index m_EndDelay on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_EndDelay);
		return 1;
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cameraControl(nint L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		State_gaming obj = (State_gaming)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				 LuaInterface.LuaDLL.luaL_error(L, "unknown member name cameraControl");
			}
			else
			{
				 LuaInterface.LuaDLL.luaL_error(L, "attempt to index cameraControl on a nil value");
			}
		}

		// Pushes the CameraControl reference held by obj as the single result.
		LuaScriptMgr.Push(L, obj.cameraControl);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_instance(nint L)
	{
		// Register lists no setter for instance, so scripts can read it here, but only _instance
		// accepts assignment.
		LuaScriptMgr.PushObject(L, State_gaming.instance);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__instance(nint L)
	{
		// Setters read the assigned value from stack index 3, because index 1 holds the indexed
		// object and index 2 the key. For this static field only the value is used, converted by
		// GetNetObject for the State_gaming type before the cast.
		State_gaming._instance = (State_gaming)LuaScriptMgr.GetNetObject(L, 3, typeof(State_gaming));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_StartDelay(nint L)
	{
		// Instance setters repeat the getter's null check on index 1 before writing.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		State_gaming obj = (State_gaming)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				 LuaInterface.LuaDLL.luaL_error(L, "unknown member name m_StartDelay");
			}
			else
			{
				 LuaInterface.LuaDLL.luaL_error(L, "attempt to index m_StartDelay on a nil value");
			}
		}

		// The Lua number is narrowed to float, so a value like 1.23456789 is stored as about
		// 1.2345679.
		obj.m_StartDelay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_EndDelay(nint L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		State_gaming obj = (State_gaming)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				 LuaInterface.LuaDLL.luaL_error(L, "unknown member name m_EndDelay");
			}
			else
			{
				 LuaInterface.LuaDLL.luaL_error(L, "attempt to index m_EndDelay on a nil value");
			}
		}

		// Same narrowing to float as m_StartDelay.
		obj.m_EndDelay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cameraControl(nint L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		State_gaming obj = (State_gaming)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				 LuaInterface.LuaDLL.luaL_error(L, "unknown member name cameraControl");
			}
			else
			{
				 LuaInterface.LuaDLL.luaL_error(L, "attempt to index cameraControl on a nil value");
			}
		}

		// Read with GetUnityObject and the CameraControl type rather than GetNetObject, then cast.
		obj.cameraControl = (peldevio.toywar.CameraControl)LuaScriptMgr.GetUnityObject(L, 3, typeof(peldevio.toywar.CameraControl));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int toPixel(nint L)
	{
		// CheckArgsCount counts self too. toPixel takes self plus two numbers, so the expected
		// count is 3, and self comes from index 1.
		LuaScriptMgr.CheckArgsCount(L, 3);
		State_gaming obj = (State_gaming)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_gaming");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		// Both coordinates are narrowed to float, and the Vector3 result is pushed as the single
		// return value.
		UnityEngine.Vector3 o = obj.toPixel(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int handleSignals(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_gaming obj = (State_gaming)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_gaming");
		// The Lua value at index 2 is converted into a Signal array before the call.
		peldevio.Signal[] arg0 = LuaScriptMgr.GetArrayObject<peldevio.Signal>(L, 2);
		obj.handleSignals(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnSceneComplete(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_gaming obj = (State_gaming)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_gaming");
		// The GameMessage argument is converted from index 2 via GetNetObject; no result is
		// pushed.
		GameMessage arg0 = (GameMessage)LuaScriptMgr.GetNetObject(L, 2, typeof(GameMessage));
		obj.OnSceneComplete(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnEnter(nint L)
	{
		// Only self is expected, so the count is 1; OnExit follows the same shape.
		LuaScriptMgr.CheckArgsCount(L, 1);
		State_gaming obj = (State_gaming)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_gaming");
		obj.OnEnter();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnExit(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		State_gaming obj = (State_gaming)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_gaming");
		obj.OnExit();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnUpdate(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_gaming obj = (State_gaming)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_gaming");
		// The explicit cast to long drops any fractional part, so 16.9 becomes 16.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
		obj.OnUpdate(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnBattleVictory(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_gaming obj = (State_gaming)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_gaming");
		GameMessage arg0 = (GameMessage)LuaScriptMgr.GetNetObject(L, 2, typeof(GameMessage));
		obj.OnBattleVictory(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OpenVoice(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_gaming obj = (State_gaming)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_gaming");
		// The Lua value at index 2 is read as a bool.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.OpenVoice(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int VoiceJoinRoom(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_gaming obj = (State_gaming)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_gaming");
		// VoiceJoinRoom and VoiceExitRoom both take self plus one string read with GetLuaString,
		// and push nothing.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.VoiceJoinRoom(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int VoiceExitRoom(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_gaming obj = (State_gaming)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_gaming");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.VoiceExitRoom(arg0);
		return 0;
	}
}
