/*
 * Exposes GameModeMgr to Lua in the same stack-based style. Register installs Init, Update,
 * Release, a zero-argument New and GetClassType, plus a read-only game field, with
 * ACSingleton<GameModeMgr> given as the base type. Methods take the manager as argument 1.
 */
using System;
using LuaInterface;


public class GameModeMgrWrap
{
	static Type classType = typeof(GameModeMgr);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("Update", Update),
			new LuaMethod("Release", Release),
			new LuaMethod("New", _CreateGameModeMgr),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("game", get_game, null),
		};

		LuaScriptMgr.RegisterLib(L, "GameModeMgr", typeof(GameModeMgr), regs, fields, typeof(ACSingleton<GameModeMgr>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameModeMgr(IntPtr L)
	{
		// New builds a fresh GameModeMgr through its constructor, and passing any argument raises
		// a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			GameModeMgr obj = new GameModeMgr();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GameModeMgr.New");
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
	static int get_game(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameModeMgr obj = (GameModeMgr)o;
		if (obj == null)
		{
			// A table in slot 1 yields the unknown-member message, and any other value that is not
			// a manager is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name game");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index game on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, obj.game);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// Init needs exactly two arguments: the manager, and an EGameMode value converted through
		// int to the enum.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameModeMgr obj = (GameModeMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameModeMgr");
		EGameMode arg0 = (EGameMode)(int)LuaScriptMgr.GetNetObject(L, 2, typeof(EGameMode));
		IGameMode o = obj.Init(arg0);
		// The IGameMode returned by Init is pushed as the single result, so Lua can use the mode
		// object directly.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		// Update and Release take only the manager and return no values to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameModeMgr obj = (GameModeMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameModeMgr");
		obj.Update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Release(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameModeMgr obj = (GameModeMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GameModeMgr");
		obj.Release();
		return 0;
	}
}
