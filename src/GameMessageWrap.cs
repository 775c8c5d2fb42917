/*
 * Exposes GameMessage to Lua. Register collects static callbacks and read-only field getters and
 * passes them to LuaScriptMgr.RegisterLib under the name GameMessage. Each callback reads its
 * arguments by position from the Lua stack of L, calls into GameMessage, and pushes any result
 * back. It then returns how many values it pushed. Instance callbacks expect the message object as
 * argument 1.
 */
using System;
using LuaInterface;

public class GameMessageWrap
{
	/// <summary>
	/// GetClassType pushes this value unchanged, so Lua code can obtain the System.Type of
	/// GameMessage.
	/// </summary>
	static Type classType = typeof(GameMessage);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CreateMessage", CreateMessage),
			new LuaMethod("Release", Release),
			new LuaMethod("IsDelayExec", IsDelayExec),
			new LuaMethod("New", _CreateGameMessage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field gets only a getter and a null setter, so these members are read-only from
		// Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("MessageType", get_MessageType, null),
			new LuaField("ID", get_ID, null),
			new LuaField("Param", get_Param, null),
			new LuaField("ProtoMsg", get_ProtoMsg, null),
		};

		// typeof(object) is passed as the base type here, while the manager wrapper passes its
		// singleton base.
		LuaScriptMgr.RegisterLib(L, "GameMessage", typeof(GameMessage), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameMessage(IntPtr L)
	{
		// New accepts no arguments. lua_gettop gives the argument count, and any count other than
		// zero raises a Lua error instead of constructing an object.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			GameMessage obj = new GameMessage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GameMessage.New");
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
	static int get_MessageType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMessage obj = (GameMessage)o;
		if (obj == null)
		{
			// When argument 1 is not a GameMessage, its Lua type picks the error text. A table is
			// reported as an unknown member, and anything else as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MessageType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MessageType on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.MessageType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMessage obj = (GameMessage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ID on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Param(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMessage obj = (GameMessage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Param");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Param on a nil value");
			}
		}
		// PushVarObject is used here and for ProtoMsg, mirroring the GetVarObject reads that
		// CreateMessage uses for its third and fifth arguments.
		LuaScriptMgr.PushVarObject(L, obj.Param);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProtoMsg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMessage obj = (GameMessage)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ProtoMsg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ProtoMsg on a nil value");
			}
		}
		LuaScriptMgr.PushVarObject(L, obj.ProtoMsg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateMessage(IntPtr L)
	{
		// CreateMessage is static: it takes exactly five arguments with no self, mapped in order
		// to the parameters of GameMessage.CreateMessage.
		LuaScriptMgr.CheckArgsCount(L, 5);
		GameMessageType arg0 = (GameMessageType)(int)LuaScriptMgr.GetNetObject(L, 1, typeof(GameMessageType));
		// Lua numbers arrive as doubles and are narrowed, so 2.9 passed as argument 2 becomes ID
		// 2, and argument 4 is narrowed to a float.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		object arg2 = LuaScriptMgr.GetVarObject(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		object arg4 = LuaScriptMgr.GetVarObject(L, 5);
		GameMessage obj = GameMessage.CreateMessage(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Release(IntPtr L)
	{
		// Release pushes nothing, so it returns 0 results to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMessage obj = (GameMessage)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameMessage");
		obj.Release();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDelayExec(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMessage obj = (GameMessage)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameMessage");
		bool o = obj.IsDelayExec();
		// The boolean from IsDelayExec is the single result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
