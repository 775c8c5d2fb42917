/*
 * Exposes RpcNetwork to Lua as the "RpcNetwork" library, with a constructor, connect, callRpc and
 * disconnect bindings, plus three delegate fields that Lua can both read and assign. The field
 * accessors take the instance from slot 1 and raise a Lua error when no RpcNetwork object is found
 * there; setters take the new value from slot 3. A Lua function assigned to a delegate field is
 * wrapped in a C# lambda that calls back into Lua, so events raised on the C# side reach Lua code.
 */
using System;
using LuaInterface;

public class RpcNetworkWrap
{
	public RpcNetworkWrap()
	{}

	static Type classType = typeof(RpcNetwork);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("disconnect", disconnect),
			new LuaMethod("connect", connect),
			new LuaMethod("callRpc", callRpc),
			new LuaMethod("New", _CreateRpcNetwork),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Unlike the methods, these fields are instance members, so each accessor must find the
		// RpcNetwork object first.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onConnectedDelegate", get_onConnectedDelegate, set_onConnectedDelegate),
			new LuaField("onDisconnectedDelegate", get_onDisconnectedDelegate, set_onDisconnectedDelegate),
			new LuaField("onRecieveDelegate", get_onRecieveDelegate, set_onRecieveDelegate),
		};

		LuaScriptMgr.RegisterLib(L, "RpcNetwork", typeof(RpcNetwork), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRpcNetwork(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			RpcNetwork obj = new RpcNetwork();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: RpcNetwork.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onConnectedDelegate(IntPtr L)
	{
		// When slot 1 holds no RpcNetwork, obj is null and the error message tells a table lookup
		// apart from indexing nil; luaL_error does not return, so the push below only runs with a
		// real instance.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RpcNetwork obj = (RpcNetwork)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onConnectedDelegate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onConnectedDelegate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onConnectedDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDisconnectedDelegate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RpcNetwork obj = (RpcNetwork)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onDisconnectedDelegate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onDisconnectedDelegate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onDisconnectedDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onRecieveDelegate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RpcNetwork obj = (RpcNetwork)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onRecieveDelegate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onRecieveDelegate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onRecieveDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onConnectedDelegate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RpcNetwork obj = (RpcNetwork)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onConnectedDelegate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onConnectedDelegate on a nil value");
			}
		}

		// Slot 3 holds the assigned value; a non-function is taken as an existing OnConnected
		// delegate, while a Lua function is wrapped.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.onConnectedDelegate = (RpcNetwork.OnConnected)LuaScriptMgr.GetNetObject(L, 3, typeof(RpcNetwork.OnConnected));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The wrapper takes no arguments and calls the Lua function with none.
			obj.onConnectedDelegate = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDisconnectedDelegate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RpcNetwork obj = (RpcNetwork)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onDisconnectedDelegate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onDisconnectedDelegate on a nil value");
			}
		}

		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.onDisconnectedDelegate = (RpcNetwork.OnDisconnected)LuaScriptMgr.GetNetObject(L, 3, typeof(RpcNetwork.OnDisconnected));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Same no-argument wrapping as onConnectedDelegate.
			obj.onDisconnectedDelegate = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onRecieveDelegate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RpcNetwork obj = (RpcNetwork)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onRecieveDelegate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onRecieveDelegate on a nil value");
			}
		}

		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.onRecieveDelegate = (RpcNetwork.OnRecieve)LuaScriptMgr.GetNetObject(L, 3, typeof(RpcNetwork.OnRecieve));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// OnRecieve passes a MemoryStream, so this wrapper forwards it as one Lua argument:
			// BeginPCall records the stack top, the stream is pushed, PCall runs with 1 argument,
			// and EndPCall is given the same recorded top.
			obj.onRecieveDelegate = (System.IO.MemoryStream param0) =>
			{
				int top = func.BeginPCall();
				// The stream is pushed onto the state L captured when the setter ran, not onto a
				// state supplied at event time.
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int disconnect(IntPtr L)
	{
		// Instance only; Lua calls it as obj:disconnect().
		LuaScriptMgr.CheckArgsCount(L, 1);
		RpcNetwork obj = (RpcNetwork)LuaScriptMgr.GetNetObjectSelf(L, 1, "RpcNetwork");
		obj.disconnect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int connect(IntPtr L)
	{
		// Three slots: the instance, a string, and a number cast to Int32; the last two are passed
		// to connect in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		RpcNetwork obj = (RpcNetwork)LuaScriptMgr.GetNetObjectSelf(L, 1, "RpcNetwork");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Int32 arg1 = (Int32)LuaScriptMgr.GetNumber(L, 3);
		obj.connect(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int callRpc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RpcNetwork obj = (RpcNetwork)LuaScriptMgr.GetNetObjectSelf(L, 1, "RpcNetwork");
		// The Lua value in slot 2 is converted to a byte array by GetArrayNumber, and the whole
		// array goes to callRpc as a single argument.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<System.Byte>(L, 2);
		obj.callRpc(arg0);
		return 0;
	}
}
