/*
 * Exposes the static CtrlManager operations to Lua scripts. Register installs name-to-callback
 * pairs as the "CtrlManager" library on a Lua state, and must run before Lua can call any of these
 * names. Each callback reads its arguments from the Lua stack starting at index 1 and converts
 * them to .NET types. It then calls the matching CtrlManager static method, pushes any result, and
 * returns how many values it pushed. Where a delegate is expected, a Lua function argument is
 * wrapped in a C# lambda that calls back into Lua later.
 */
using System;
using LuaInterface;

public class CtrlManagerWrap
{
	/// <summary>
	/// The strings in this array are the keys Lua scripts index. "New" maps to a callback that only
	/// raises an error, so scripts cannot construct a CtrlManager.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("Clear", Clear),
			new LuaMethod("GetCtrl", GetCtrl),
			new LuaMethod("AddCtrl", AddCtrl),
			new LuaMethod("RemoveCtrl", RemoveCtrl),
			new LuaMethod("ReturnPreWindow", ReturnPreWindow),
			new LuaMethod("PreloadWindow", PreloadWindow),
			new LuaMethod("OpenWindow", OpenWindow),
			new LuaMethod("CloseWindow", CloseWindow),
			new LuaMethod("DestroyAllWindows", DestroyAllWindows),
			new LuaMethod("DestroyAllWindowsExcept", DestroyAllWindowsExcept),
			new LuaMethod("ShowMsgBox", ShowMsgBox),
			new LuaMethod("ShowPopupView", ShowPopupView),
			new LuaMethod("New", _CreateCtrlManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaScriptMgr.RegisterLib(L, "CtrlManager", regs);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCtrlManager(IntPtr L)
	{
		// luaL_error raises a Lua error; the return 0 only satisfies the C# callback signature.
		LuaDLL.luaL_error(L, "CtrlManager class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type held in classType as one value, hence the return of 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	static Type classType = typeof(CtrlManager);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// CheckArgsCount rejects any call whose stack holds a different number of arguments, here
		// zero.
		LuaScriptMgr.CheckArgsCount(L, 0);
		
		CtrlManager.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		
		CtrlManager.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		IView o = CtrlManager.GetCtrl(arg0);
		// The IView found for the name is pushed as an object, giving Lua one return value.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Argument 2 is fetched with the IView type so the value is converted to that type before
		// the cast.
		IView arg1 = (IView)LuaScriptMgr.GetNetObject(L, 2, typeof(IView));
		CtrlManager.AddCtrl(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveCtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		CtrlManager.RemoveCtrl(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReturnPreWindow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		
		CtrlManager.ReturnPreWindow();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreloadWindow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		CtrlManager.PreloadWindow(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenWindow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		IView arg1 = (IView)LuaScriptMgr.GetNetObject(L, 2, typeof(IView));
		TUIWindow o = CtrlManager.OpenWindow(arg0, arg1);
		// The TUIWindow returned for the opened window is the single value handed back to Lua.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseWindow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		CtrlManager.CloseWindow(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyAllWindows(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		
		CtrlManager.DestroyAllWindows();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyAllWindowsExcept(IntPtr L)
	{
		// lua_gettop gives the argument count, so every argument from index 1 to count becomes one
		// string in the array. This lets Lua pass any number of names.
		int count = LuaDLL.lua_gettop(L);
		System.String[] arg0 = LuaScriptMgr.GetParamsString(L, 1, count);
		CtrlManager.DestroyAllWindowsExcept(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowMsgBox(IntPtr L)
	{
		// Both branches need exactly seven arguments and differ only in whether the third is
		// checked as Action or Action<bool>. The first CheckTypes that succeeds wins, so branch
		// order decides which ShowMsgBox overload runs when a value fits both.
		int count = LuaDLL.lua_gettop(L);

		if (count == 7 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.String), typeof(System.String), typeof(System.Action), typeof(PopViewType), typeof(System.String), typeof(System.String), typeof(PopViewTask)))
		{
			System.String arg0 = LuaScriptMgr.GetString(L, 1);
			System.String arg1 = LuaScriptMgr.GetString(L, 2);
			System.Action arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			// A non-function third argument is taken as an existing delegate object. A raw Lua
			// function is wrapped instead, in a lambda that calls it with no arguments when
			// invoked.
			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Action)LuaScriptMgr.GetLuaObject(L, 3);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg2 = () =>
				{
					func.Call();
				};
			}

			// The boxed value is unboxed as int and then cast to PopViewType, so the stack value
			// must arrive as a boxed int.
			PopViewType arg3 = (PopViewType)(int)LuaScriptMgr.GetLuaObject(L, 4);
			System.String arg4 = LuaScriptMgr.GetString(L, 5);
			System.String arg5 = LuaScriptMgr.GetString(L, 6);
			PopViewTask arg6 = (PopViewTask)LuaScriptMgr.GetLuaObject(L, 7);
			CtrlManager.ShowMsgBox(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		else if (count == 7 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.String), typeof(System.String), typeof(System.Action<bool>), typeof(PopViewType), typeof(System.String), typeof(System.String), typeof(PopViewTask)))
		{
			System.String arg0 = LuaScriptMgr.GetString(L, 1);
			System.String arg1 = LuaScriptMgr.GetString(L, 2);
			System.Action<bool> arg2 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Action<bool>)LuaScriptMgr.GetLuaObject(L, 3);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				// The wrapper pushes the bool onto the state captured here and calls the Lua
				// function with that one argument. EndPCall then restores the stack to oldTop so
				// repeated calls do not grow it.
				arg2 = (param0) =>
				{
					int oldTop = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(oldTop, 1);
					func.EndPCall(oldTop);
				};
			}

			PopViewType arg3 = (PopViewType)(int)LuaScriptMgr.GetLuaObject(L, 4);
			System.String arg4 = LuaScriptMgr.GetString(L, 5);
			System.String arg5 = LuaScriptMgr.GetString(L, 6);
			PopViewTask arg6 = (PopViewTask)LuaScriptMgr.GetLuaObject(L, 7);
			CtrlManager.ShowMsgBox(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		else
		{
			// Any other argument count or type mix ends in a Lua error naming the method.
			LuaDLL.luaL_error(L, "invalid arguments to method: CtrlManager.ShowMsgBox");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowPopupView(IntPtr L)
	{
		// Expects a string, a PopViewType, a WindowPriority, an Action<bool>, an Action and a
		// PopViewTask, in that order.
		LuaScriptMgr.CheckArgsCount(L, 6);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		PopViewType arg1 = (PopViewType)(int)LuaScriptMgr.GetNetObject(L, 2, typeof(PopViewType));
		WindowPriority arg2 = (WindowPriority)(int)LuaScriptMgr.GetNetObject(L, 3, typeof(WindowPriority));
		System.Action<bool> arg3 = null;
		LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

		// Uses the same wrapping rule as ShowMsgBox, but non-function values are fetched through
		// GetNetObject with the expected delegate type.
		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (System.Action<bool>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Action<bool>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg3 = (param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		System.Action arg4 = null;
		LuaTypes funcType5 = LuaDLL.lua_type(L, 5);

		if (funcType5 != LuaTypes.LUA_TFUNCTION)
		{
			arg4 = (System.Action)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			arg4 = () =>
			{
				func.Call();
			};
		}

		// The sixth argument is fetched as a PopViewTask object and cast directly, with no enum
		// conversion.
		PopViewTask arg5 = (PopViewTask)LuaScriptMgr.GetNetObject(L, 6, typeof(PopViewTask));
		CtrlManager.ShowPopupView(arg0, arg1, arg2, arg3, arg4, arg5);
		return 0;
	}
}
