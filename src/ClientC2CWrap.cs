/*
 * Exposes the ClientC2C enum to Lua scripts as a library named "ClientC2C". Register hands a
 * static table of name/function pairs to LuaScriptMgr.RegisterLib. Each getter pushes one fixed
 * enum value onto the Lua stack, and IntToEnum converts a Lua number back into a ClientC2C value.
 * The class keeps no state of its own beyond that table. The table must be filled before Register
 * runs, which static field initialization guarantees.
 */
using System;
using LuaInterface;

public class ClientC2CWrap
{
	public ClientC2CWrap()
	{
	}
/// <summary>
/// Pairs each Lua-visible name with the native callback that produces its value. The last entry,
/// IntToEnum, is a conversion function rather than an enum member. Adding a member to ClientC2C
/// needs both a new entry here and a matching getter below, or Lua will not see that member.
/// </summary>
private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("ClientC2C_begin", new LuaCSFunction(ClientC2CWrap.GetClientC2C_begin)),
		new LuaMethod("FireUnusedAssets", new LuaCSFunction(ClientC2CWrap.GetFireUnusedAssets)),
		new LuaMethod("SpawnFinished", new LuaCSFunction(ClientC2CWrap.GetSpawnFinished)),
		new LuaMethod("SceneLoadComplete", new LuaCSFunction(ClientC2CWrap.GetSceneLoadComplete)),
		new LuaMethod("StartLoading_Complete", new LuaCSFunction(ClientC2CWrap.GetStartLoading_Complete)),
		new LuaMethod("GetHasAccount", new LuaCSFunction(ClientC2CWrap.GetGetHasAccount)),
		new LuaMethod("LoginComplete", new LuaCSFunction(ClientC2CWrap.GetLoginComplete)),
		new LuaMethod("LoginError", new LuaCSFunction(ClientC2CWrap.GetLoginError)),
		new LuaMethod("SelectComplete", new LuaCSFunction(ClientC2CWrap.GetSelectComplete)),
		new LuaMethod("AwardOncomplete", new LuaCSFunction(ClientC2CWrap.GetAwardOncomplete)),
		new LuaMethod("BuyComplete", new LuaCSFunction(ClientC2CWrap.GetBuyComplete)),
		new LuaMethod("BuyFail", new LuaCSFunction(ClientC2CWrap.GetBuyFail)),
		new LuaMethod("UserDataUpdate", new LuaCSFunction(ClientC2CWrap.GetUserDataUpdate)),
		new LuaMethod("UI_Para", new LuaCSFunction(ClientC2CWrap.GetUI_Para)),
		new LuaMethod("PayFail", new LuaCSFunction(ClientC2CWrap.GetPayFail)),
		new LuaMethod("PayComplete", new LuaCSFunction(ClientC2CWrap.GetPayComplete)),
		new LuaMethod("StartPay", new LuaCSFunction(ClientC2CWrap.GetStartPay)),
		new LuaMethod("ClientC2C_end", new LuaCSFunction(ClientC2CWrap.GetClientC2C_end)),
		new LuaMethod("IntToEnum", new LuaCSFunction(ClientC2CWrap.IntToEnum))
	};

	public static void Register(IntPtr L)
	{
		// Reads the static table built above, so the library is registered with exactly the
		// entries listed there.
		LuaScriptMgr.RegisterLib(L, "ClientC2C", typeof(ClientC2C), ClientC2CWrap.enums);
	}

	/// <summary>
	/// The attribute marks this static method as callable from native Lua code, which ahead-of-time
	/// compiled Mono builds require for reverse callbacks. The getters that follow share this
	/// pattern: they push one value and return 1, the count of results Lua takes from the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClientC2C_begin(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.ClientC2C_begin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFireUnusedAssets(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.FireUnusedAssets);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSpawnFinished(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.SpawnFinished);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSceneLoadComplete(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.SceneLoadComplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStartLoading_Complete(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.StartLoading_Complete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGetHasAccount(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.GetHasAccount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLoginComplete(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.LoginComplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLoginError(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.LoginError);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSelectComplete(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.SelectComplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAwardOncomplete(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.AwardOncomplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBuyComplete(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.BuyComplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBuyFail(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.BuyFail);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUserDataUpdate(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.UserDataUpdate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUI_Para(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.UI_Para);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPayFail(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.PayFail);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPayComplete(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.PayComplete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStartPay(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.StartPay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClientC2C_end(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2C.ClientC2C_end);
		return 1;
	}

	/// <summary>
	/// Lua passes its argument at stack index 1. The result replaces it as the single returned
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The double is truncated toward zero by the cast, so 2.7 becomes 2 and -1.5 becomes -1.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		// A C# enum cast does no range check. A number matching no named member still yields a
		// ClientC2C holding that raw integer.
		ClientC2C o = (ClientC2C)num;
		LuaScriptMgr.Push(L, o);
		// Returning 1 tells Lua one result was pushed, namely the enum value pushed just above.
		return 1;
	}
}
