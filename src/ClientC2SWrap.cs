/*
 * Exposes the ClientC2S enum to Lua scripts under the library name "ClientC2S", using the same
 * scheme as the ClientC2C wrapper. Register passes a static name/callback table to
 * LuaScriptMgr.RegisterLib. Each getter pushes one enum value and returns 1, and IntToEnum casts a
 * Lua number back to ClientC2S.
 */
using System;
using LuaInterface;

public class ClientC2SWrap
{
	public ClientC2SWrap()
	{
	}
/// <summary>
/// A new ClientC2S member needs an entry here and a getter below before Lua can reach it.
/// </summary>
private static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("ClientC2S_begin", new LuaCSFunction(ClientC2SWrap.GetClientC2S_begin)),
		new LuaMethod("LoginView_GetAllServerInfo", new LuaCSFunction(ClientC2SWrap.GetLoginView_GetAllServerInfo)),
		new LuaMethod("RequestLogin", new LuaCSFunction(ClientC2SWrap.GetRequestLogin)),
		new LuaMethod("SelectRoleView_CreateRole", new LuaCSFunction(ClientC2SWrap.GetSelectRoleView_CreateRole)),
		new LuaMethod("ChangeServer", new LuaCSFunction(ClientC2SWrap.GetChangeServer)),
		new LuaMethod("MapSwitch", new LuaCSFunction(ClientC2SWrap.GetMapSwitch)),
		new LuaMethod("GetEquipInfo", new LuaCSFunction(ClientC2SWrap.GetGetEquipInfo)),
		new LuaMethod("ClientC2S_end", new LuaCSFunction(ClientC2SWrap.GetClientC2S_end)),
		new LuaMethod("IntToEnum", new LuaCSFunction(ClientC2SWrap.IntToEnum))
	};

	public static void Register(IntPtr L)
	{
		// Registers the library with every pair from the enums table.
		LuaScriptMgr.RegisterLib(L, "ClientC2S", typeof(ClientC2S), ClientC2SWrap.enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClientC2S_begin(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2S.ClientC2S_begin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLoginView_GetAllServerInfo(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2S.LoginView_GetAllServerInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRequestLogin(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2S.RequestLogin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSelectRoleView_CreateRole(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2S.SelectRoleView_CreateRole);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChangeServer(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2S.ChangeServer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMapSwitch(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2S.MapSwitch);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGetEquipInfo(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2S.GetEquipInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClientC2S_end(IntPtr L)
	{
		LuaScriptMgr.Push(L, ClientC2S.ClientC2S_end);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Reads stack index 1 and truncates it toward zero, so 3.9 becomes 3.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast accepts any integer, including ones that match no named member.
		ClientC2S o = (ClientC2S)num;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
