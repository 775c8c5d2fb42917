/*
 * Exposes WarningView to Lua scripts. Register passes LuaScriptMgr the method table and the static
 * "warning" accessors, under the name "WarningView" with BaseView<WarningView> as the base type.
 * Each callback reads its arguments from the Lua stack of L and calls the matching WarningView
 * member. It then returns how many values it pushed back for Lua.
 */
using System;
using UnityEngine;
using LuaInterface;

public class WarningViewWrap
{
	public WarningViewWrap() {}
	static Type classType = typeof(WarningView);
	public static void Register(IntPtr L)
	{
		// These names are what Lua calls; "New" maps to the constructor wrapper, not to a
		// WarningView method.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("Init", new LuaCSFunction(Init)),
			new LuaMethod("CloseWin", new LuaCSFunction(CloseWin)),
			new LuaMethod("ChangeInfo", new LuaCSFunction(ChangeInfo)),
			new LuaMethod("New", new LuaCSFunction(_CreateWarningView)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
		};
		LuaField[] fields = new LuaField[]{	
			new LuaField("warning", new LuaCSFunction(get_warning), new LuaCSFunction(set_warning)),	
		};
		LuaScriptMgr.RegisterLib(L, "WarningView", typeof(WarningView), regs, fields, typeof(BaseView<WarningView>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWarningView(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		 
		// Only an argument-free call builds a view; any argument makes New raise a Lua error.
		if (count == 0)
		{
			WarningView obj = new WarningView();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: WarningView.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_warning(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, WarningView.warning);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_warning(IntPtr L)
	{
		// The new value is read from stack slot 3, not from slots 1 or 2.
		WarningView.warning = (WarningView)LuaScriptMgr.GetNetObject(L, 3, typeof(WarningView));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// Exactly one stack value is expected: the view itself in slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		WarningView obj = (WarningView)LuaScriptMgr.GetNetObjectSelf(L, 1, "WarningView");
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseWin(IntPtr L)
	{
		// Slot 1 holds the view and slot 2 the GameObject passed to CloseWin.
		LuaScriptMgr.CheckArgsCount(L, 2);
		WarningView obj = (WarningView)LuaScriptMgr.GetNetObjectSelf(L, 1, "WarningView");
		GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		obj.CloseWin(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WarningView obj = (WarningView)LuaScriptMgr.GetNetObjectSelf(L, 1, "WarningView");
		// Slot 2 is read as a Lua string for ChangeInfo.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ChangeInfo(arg0);
		// Returning 0 tells Lua that no results were pushed.
		return 0;
	}
}
