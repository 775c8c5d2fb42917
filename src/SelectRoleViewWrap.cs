/*
 * Exposes SelectRoleView to Lua: Register builds a library table whose entries call the static
 * callbacks below, with BaseView<SelectRoleView> given as the base type. Each callback reads its
 * arguments from the Lua stack at L, calls into SelectRoleView and returns how many values it
 * pushed.
 */
using System;
using LuaInterface;

public class SelectRoleViewWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "SelectRoleView", typeof(SelectRoleView), new LuaMethod[]
		{
			new LuaMethod("RoatateUI", new LuaCSFunction(SelectRoleViewWrap.RoatateUI)),
			new LuaMethod("Init", new LuaCSFunction(SelectRoleViewWrap.Init)),
			new LuaMethod("New", new LuaCSFunction(SelectRoleViewWrap._CreateSelectRoleView)),
			new LuaMethod("GetClassType", new LuaCSFunction(SelectRoleViewWrap.GetClassType))
		}, new LuaField[0], typeof(BaseView<SelectRoleView>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSelectRoleView(IntPtr L)
	{
		// Only an empty argument list builds a view; any other count raises a Lua error.
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			SelectRoleView obj = new SelectRoleView();
			LuaScriptMgr.PushObject(L, obj);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SelectRoleView.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, SelectRoleViewWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RoatateUI(IntPtr L)
	{
		// Stack slots 1 to 3 must hold a GameObject, a boolean and a string; nothing is pushed
		// back, so it returns 0.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.GameObject parm = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		bool isOn = LuaScriptMgr.GetBoolean(L, 2);
		string value = LuaScriptMgr.GetLuaString(L, 3);
		SelectRoleView.RoatateUI(parm, isOn, value);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 must hold the instance itself, and Init takes no further arguments.
		SelectRoleView selectRoleView = (SelectRoleView)LuaScriptMgr.GetNetObjectSelf(L, 1, "SelectRoleView");
		selectRoleView.Init();
		return 0;
	}

	/// <summary>
	/// The Type object that GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(SelectRoleView);
}
