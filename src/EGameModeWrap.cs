/*
 * Exposes the EGameMode enum to Lua as a library named EGameMode, whose functions push a named
 * member or an integer converted to the enum onto the Lua stack.
 */
using System;
using LuaInterface;

public class EGameModeWrap
{
	private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Chaotic", GetChaotic),
		new LuaMethod("BR", GetBR),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "EGameMode", typeof(EGameMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChaotic(IntPtr L)
	{
		LuaScriptMgr.Push(L, EGameMode.Chaotic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBR(IntPtr L)
	{
		LuaScriptMgr.Push(L, EGameMode.BR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated toward zero by the int cast, so 2.7 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		EGameMode o = (EGameMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
