/*
 * Exposes GameMessageManager to Lua, registering its callbacks with no fields and with object as
 * the base type. Lifecycle callbacks such as OnAwake, OnUpdate and Enable act on an instance in
 * slot 1. Registration, dispatch, lookup and clearing call static members and take no self.
 * RegistMessage and UnRegistMessage choose an overload by argument count and types. Lua functions
 * meant as GameMessageFunc handlers go through GetLuaWrapper, whose two parallel lists both
 * methods share, so a handler registered from Lua maps to the same delegate when it is
 * unregistered.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class GameMessageManagerWrap
{
	static Type classType = typeof(GameMessageManager);

	public static void Register(IntPtr L)
	{
		// The strings are the names Lua code uses. New maps to _CreateGameMessageManager, and
		// renaming a string breaks Lua callers silently.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnAwake", OnAwake),
			new LuaMethod("OnStart", OnStart),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("Enable", Enable),
			new LuaMethod("OnRestart", OnRestart),
			new LuaMethod("OnApplicationQuit", OnApplicationQuit),
			new LuaMethod("OnApplicationFocus", OnApplicationFocus),
			new LuaMethod("UnRegistMessage", UnRegistMessage),
			new LuaMethod("RegistMessage", RegistMessage),
			new LuaMethod("ClearAllMessage", ClearAllMessage),
			new LuaMethod("DispatchMsg", DispatchMsg),
			new LuaMethod("ExecuteMsg", ExecuteMsg),
			new LuaMethod("IsHandlerExists", IsHandlerExists),
			new LuaMethod("GetMessage", GetMessage),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("New", _CreateGameMessageManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields are exposed, so Lua reaches GameMessageManager only through the methods above.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "GameMessageManager", typeof(GameMessageManager), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameMessageManager(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a zero-argument call constructs an instance. Any argument leads to the error
		// branch.
		if (count == 0)
		{
			GameMessageManager obj = new GameMessageManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error instead of returning. The return 0 is there because C#
			// needs a value on every path.
			LuaDLL.luaL_error(L, "invalid arguments to method: GameMessageManager.New");
			return 0;
		}
	}

	/// <summary>
	/// Push the type of GameMessageManager to lua stack
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// wrappedFuncs[i] and funcWrappers[i] belong together, so both lists must be appended in the
	/// same step to keep their indexes aligned.
	/// </summary>
	static List<LuaFunction> wrappedFuncs = new List<LuaFunction>();
	/// <summary>
	/// Nothing here removes entries. A wrapper stays cached after UnRegistMessage and is handed
	/// back if the same function is registered again.
	/// </summary>
	static List<GameMessageFunc> funcWrappers = new List<GameMessageFunc>();

	// Returns the same wrapping delegate for the same Lua function, so a handler registered
	// from Lua can later be removed by delegate equality.
	static GameMessageFunc GetLuaWrapper(IntPtr L, LuaFunction func)
	{
		for (int i = 0; i < wrappedFuncs.Count; i++)
		{
			// Matching uses LuaFunction.Equals in a linear scan over every cached function, so
			// lookup cost grows with the number of distinct Lua handlers.
			if (wrappedFuncs[i].Equals(func))
			{
				return funcWrappers[i];
			}
		}

		// The wrapper captures the L of the first call and uses it for every later invocation.
		GameMessageFunc wrapper = (param0) =>
		{
			// BeginPCall records the stack top. The message is pushed as the one argument PCall is
			// told about, and EndPCall(top) works from that recorded top.
			int top = func.BeginPCall();
			LuaScriptMgr.PushObject(L, param0);
			func.PCall(top, 1);
			func.EndPCall(top);
		};
		wrappedFuncs.Add(func);
		funcWrappers.Add(wrapper);
		return wrapper;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAwake(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMessageManager obj = (GameMessageManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameMessageManager");
		obj.OnAwake();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMessageManager obj = (GameMessageManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameMessageManager");
		obj.OnStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMessageManager obj = (GameMessageManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameMessageManager");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Enable(IntPtr L)
	{
		// Enable and OnApplicationFocus take the instance plus one boolean, so they expect two
		// slots.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMessageManager obj = (GameMessageManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameMessageManager");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.Enable(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMessageManager obj = (GameMessageManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameMessageManager");
		obj.OnRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnApplicationQuit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMessageManager obj = (GameMessageManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameMessageManager");
		obj.OnApplicationQuit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnApplicationFocus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMessageManager obj = (GameMessageManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameMessageManager");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.OnApplicationFocus(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnRegistMessage(IntPtr L)
	{
		// Overloads are tried top to bottom and the first signature CheckTypes accepts wins, so
		// reordering the branches changes which UnRegistMessage overload Lua reaches. For example,
		// a ClientC2C with a function takes the first branch, and a GameMessageType, an int and a
		// function use three slots and reach the later branches.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(ClientC2C), typeof(LuaInterface.LuaFunction)))
		{
			// ClientC2C and ClientC2S keys take the Lua function as a LuaFunction directly,
			// without GetLuaWrapper.
			ClientC2C arg0 = (ClientC2C)LuaScriptMgr.GetLuaObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaScriptMgr.ToLuaFunction(L, 2);
			GameMessageManager.UnRegistMessage(arg0, arg1);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(ClientMsg), typeof(GameMessageFunc)))
		{
			ClientMsg arg0 = (ClientMsg)LuaScriptMgr.GetLuaObject(L, 1);
			GameMessageFunc arg1 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			// A non-function value in slot 2 is taken as an existing GameMessageFunc delegate and
			// passed through unchanged.
			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (GameMessageFunc)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				// The wrapping delegate created at registration is reused, so removal by
				// delegate equality matches it for the same Lua function.
				arg1 = GetLuaWrapper(L, func);
			}

			GameMessageManager.UnRegistMessage(arg0, arg1);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(ClientC2S), typeof(LuaInterface.LuaFunction)))
		{
			ClientC2S arg0 = (ClientC2S)LuaScriptMgr.GetLuaObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaScriptMgr.ToLuaFunction(L, 2);
			GameMessageManager.UnRegistMessage(arg0, arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GameMessageType), typeof(int), typeof(GameMessageFunc)))
		{
			GameMessageType arg0 = (GameMessageType)LuaScriptMgr.GetLuaObject(L, 1);
			// The Lua number is truncated to int before it is passed, so 3.7 becomes 3.
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			GameMessageFunc arg2 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 3);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (GameMessageFunc)LuaScriptMgr.GetLuaObject(L, 3);
			}
			else
			{
				// This uses the same wrapping as the two-argument ClientMsg branch, so a function
				// registered with a GameMessageType and an int is matched by the same delegate.
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg2 = GetLuaWrapper(L, func);
			}

			GameMessageManager.UnRegistMessage(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GameMessageType), typeof(int), typeof(LuaInterface.LuaFunction)))
		{
			GameMessageType arg0 = (GameMessageType)LuaScriptMgr.GetLuaObject(L, 1);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			LuaInterface.LuaFunction arg2 = LuaScriptMgr.ToLuaFunction(L, 3);
			GameMessageManager.UnRegistMessage(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			// Any other shape, such as one argument or four, raises a Lua error that names this
			// method.
			LuaDLL.luaL_error(L, "invalid arguments to method: GameMessageManager.UnRegistMessage");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegistMessage(IntPtr L)
	{
		// Branch order mirrors UnRegistMessage, with an extra int-keyed LuaFunction overload. A
		// handler wrapped here is stored by GetLuaWrapper, so the matching unregister finds the
		// same delegate.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(ClientC2C), typeof(LuaInterface.LuaFunction)))
		{
			ClientC2C arg0 = (ClientC2C)LuaScriptMgr.GetLuaObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaScriptMgr.ToLuaFunction(L, 2);
			GameMessageManager.RegistMessage(arg0, arg1);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(ClientMsg), typeof(GameMessageFunc)))
		{
			ClientMsg arg0 = (ClientMsg)LuaScriptMgr.GetLuaObject(L, 1);
			GameMessageFunc arg1 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (GameMessageFunc)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg1 = GetLuaWrapper(L, func);
			}

			GameMessageManager.RegistMessage(arg0, arg1);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(ClientC2S), typeof(LuaInterface.LuaFunction)))
		{
			ClientC2S arg0 = (ClientC2S)LuaScriptMgr.GetLuaObject(L, 1);
			LuaInterface.LuaFunction arg1 = LuaScriptMgr.ToLuaFunction(L, 2);
			GameMessageManager.RegistMessage(arg0, arg1);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(LuaInterface.LuaFunction)))
		{
			// The int key is truncated from the Lua number, so 5.9 becomes 5.
			int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
			LuaInterface.LuaFunction arg1 = LuaScriptMgr.ToLuaFunction(L, 2);
			GameMessageManager.RegistMessage(arg0, arg1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GameMessageType), typeof(int), typeof(GameMessageFunc)))
		{
			GameMessageType arg0 = (GameMessageType)LuaScriptMgr.GetLuaObject(L, 1);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			GameMessageFunc arg2 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 3);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (GameMessageFunc)LuaScriptMgr.GetLuaObject(L, 3);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg2 = GetLuaWrapper(L, func);
			}

			GameMessageManager.RegistMessage(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(GameMessageType), typeof(int), typeof(LuaInterface.LuaFunction)))
		{
			GameMessageType arg0 = (GameMessageType)LuaScriptMgr.GetLuaObject(L, 1);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			LuaInterface.LuaFunction arg2 = LuaScriptMgr.ToLuaFunction(L, 3);
			GameMessageManager.RegistMessage(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GameMessageManager.RegistMessage");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllMessage(IntPtr L)
	{
		// This is a static call with no instance in slot 1, and any argument at all fails the
		// count check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		GameMessageManager.ClearAllMessage();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DispatchMsg(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The overload is chosen by argument count alone, with no type check. One slot is a
		// complete GameMessage; three slots are a ClientMsg, a payload and a float; two slots fall
		// to the error.
		if (count == 1)
		{
			GameMessage arg0 = (GameMessage)LuaScriptMgr.GetNetObject(L, 1, typeof(GameMessage));
			GameMessageManager.DispatchMsg(arg0);
			return 0;
		}
		else if (count == 3)
		{
			ClientMsg arg0 = (ClientMsg)LuaScriptMgr.GetNetObject(L, 1, typeof(ClientMsg));
			// GetVarObject accepts any Lua value as the payload and converts it to object.
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			GameMessageManager.DispatchMsg(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GameMessageManager.DispatchMsg");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExecuteMsg(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// This uses the same count-based split as DispatchMsg: 1 means a ready GameMessage, and 3
		// means a ClientMsg, a payload and a float.
		if (count == 1)
		{
			GameMessage arg0 = (GameMessage)LuaScriptMgr.GetNetObject(L, 1, typeof(GameMessage));
			GameMessageManager.ExecuteMsg(arg0);
			return 0;
		}
		else if (count == 3)
		{
			ClientMsg arg0 = (ClientMsg)LuaScriptMgr.GetNetObject(L, 1, typeof(ClientMsg));
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			GameMessageManager.ExecuteMsg(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GameMessageManager.ExecuteMsg");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHandlerExists(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMessage arg0 = (GameMessage)LuaScriptMgr.GetNetObject(L, 1, typeof(GameMessage));
		// This static lookup takes one GameMessage, pushes the bool result and returns 1.
		bool o = GameMessageManager.IsHandlerExists(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMessage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Both overloads take three slots, so the type in slot 1, ClientMsg or ServerMsg, decides
		// which GetMessage runs. The built GameMessage is pushed for Lua.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(ClientMsg), typeof(object), typeof(float)))
		{
			ClientMsg arg0 = (ClientMsg)LuaScriptMgr.GetLuaObject(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			GameMessage o = GameMessageManager.GetMessage(arg0, arg1, arg2);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(ServerMsg), typeof(object), typeof(float)))
		{
			ServerMsg arg0 = (ServerMsg)LuaScriptMgr.GetLuaObject(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			GameMessage o = GameMessageManager.GetMessage(arg0, arg1, arg2);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GameMessageManager.GetMessage");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// OnUpdate acts on the instance in slot 1 and takes nothing else.
		GameMessageManager obj = (GameMessageManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameMessageManager");
		obj.OnUpdate();
		return 0;
	}
}
