/*
 * Exposes the MainCSharp MonoBehaviour to Lua scripts through LuaInterface. Register gives
 * LuaScriptMgr.RegisterLib two tables: one of callable methods and one of property getter and
 * setter pairs. Every entry is a static callback that takes the Lua state pointer. Each callback
 * reads its arguments off the Lua stack, converts them to .NET types, calls the matching static or
 * instance member of MainCSharp, pushes any result back, and returns how many values it pushed.
 * Instance accessors find their target object at stack index 1, while setters read the new value
 * at index 3. Register must run on a state before Lua code can reach any of these members.
 */
using System;
using LuaInterface;

public class MainCSharpWrap
{
	/// <summary>
	/// Cached Type object that GetClassType hands to Lua, so typeof is evaluated once when the
	/// class is initialised.
	/// </summary>
	private static Type classType = typeof(MainCSharp);

	/// <summary>
	/// Builds the method and field tables and registers them under the Lua name MainCSharp. The
	/// name Lua uses for each entry is the string in its constructor, so renaming a C# member does
	/// not change it, while editing a string changes what scripts must call.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Lua-visible method names mapped to the wrappers below. New and GetClassType are
		// class-level helpers, and __eq is the name Lua looks up for the == metamethod.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetTex", GetTex),
			new LuaMethod("initPay", initPay),
			new LuaMethod("releasePay", releasePay),
			new LuaMethod("startSdkpay", startSdkpay),
			new LuaMethod("onpayfail", onpayfail),
			new LuaMethod("onpaysucc", onpaysucc),
			new LuaMethod("getorderAndPay", getorderAndPay),
			new LuaMethod("pay", pay),
			new LuaMethod("UpdateComps", UpdateComps),
			new LuaMethod("ChangeLangeuage", ChangeLangeuage),
			new LuaMethod("InitLanguage", InitLanguage),
			new LuaMethod("QuitApp", QuitApp),
			new LuaMethod("ReStartGame", ReStartGame),
			new LuaMethod("ExitGame", ExitGame),
			new LuaMethod("loadtxtWWW", loadtxtWWW),
			new LuaMethod("InitCoroutine", InitCoroutine),
			new LuaMethod("New", _CreateMainCSharp),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a Lua property name with its getter and setter. confReader, instance
		// and DataPath are given a null setter, so no setter callback exists for them here.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("luaMgr", get_luaMgr, set_luaMgr),
			new LuaField("confReader", get_confReader, null),
			new LuaField("rpc", get_rpc, set_rpc),
			new LuaField("_instance", get__instance, set__instance),
			new LuaField("configUrl", get_configUrl, set_configUrl),
			new LuaField("useBundle", get_useBundle, set_useBundle),
			new LuaField("debuglua", get_debuglua, set_debuglua),
			new LuaField("localBundle", get_localBundle, set_localBundle),
			new LuaField("localSceneBundle", get_localSceneBundle, set_localSceneBundle),
			new LuaField("dontUseLockstepSvr", get_dontUseLockstepSvr, set_dontUseLockstepSvr),
			new LuaField("skipMatching", get_skipMatching, set_skipMatching),
			new LuaField("noAI", get_noAI, set_noAI),
			new LuaField("noDR", get_noDR, set_noDR),
			new LuaField("noGrass", get_noGrass, set_noGrass),
			new LuaField("noDuwu", get_noDuwu, set_noDuwu),
			new LuaField("dontUseUIBundle", get_dontUseUIBundle, set_dontUseUIBundle),
			new LuaField("noSkill", get_noSkill, set_noSkill),
			new LuaField("nameHaveSuf", get_nameHaveSuf, set_nameHaveSuf),
			new LuaField("isFaceBook", get_isFaceBook, set_isFaceBook),
			new LuaField("instance", get_instance, null),
			new LuaField("DataPath", get_DataPath, null),
		};

		// Passes UnityEngine.MonoBehaviour as the base type together with both tables. The tables
		// must be fully built before this call.
		LuaScriptMgr.RegisterLib(L, "MainCSharp", typeof(MainCSharp), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to New and always raises a Lua error, because MainCSharp is a Unity component and
	/// Unity does not create components through constructors. Scripts reach an existing object
	/// through instance or _instance instead. The MonoPInvokeCallback attribute on every callback
	/// lets ahead-of-time compiled runtimes call these static methods from native code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateMainCSharp(IntPtr L)
	{
		LuaDLL.luaL_error(L, "MainCSharp class does not have a constructor function");
		// Under the Lua C API, luaL_error raises the error and does not return here; this return
		// only satisfies the C# compiler.
		return 0;
	}

	/// <summary>
	/// Pushes the cached Type and reports one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Static field getter: no object is needed, so the stack is not read, and the current value of
	/// MainCSharp.luaMgr is pushed as a wrapped object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaMgr(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, MainCSharp.luaMgr);
		return 1;
	}

	/// <summary>
	/// Instance getter pattern shared by every non-static property below. Index 1 holds the value
	/// the property was read from. GetLuaObject maps it back to its .NET object, and the field
	/// value is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_confReader(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		// A null object means index 1 did not map to a MainCSharp. The type check picks the
		// message: a Lua table reports an unknown member, while anything else is treated as
		// indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name confReader");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index confReader on a nil value");
			}
		}

		// Reached only when obj is non-null, because luaL_error in either branch above does not
		// return.
		LuaScriptMgr.PushObject(L, obj.confReader);
		return 1;
	}

	/// <summary>
	/// Same pattern as get_confReader, reading the rpc field of the object at index 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rpc(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rpc");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rpc on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.rpc);
		return 1;
	}

	/// <summary>
	/// Static like luaMgr, so index 1 is never read and the value comes from the class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, MainCSharp._instance);
		return 1;
	}

	/// <summary>
	/// configUrl holds a string and is pushed through the same instance-getter checks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_configUrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name configUrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index configUrl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.configUrl);
		return 1;
	}

	/// <summary>
	/// useBundle and the boolean flags after it repeat the instance getter pattern, each pushing a
	/// bool field of the object at index 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_useBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useBundle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.useBundle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_debuglua(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name debuglua");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index debuglua on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.debuglua);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_localBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name localBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index localBundle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.localBundle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_localSceneBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name localSceneBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index localSceneBundle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.localSceneBundle);
		return 1;
	}

	/// <summary>
	/// The object check runs before the field access, so reading dontUseLockstepSvr through nil
	/// raises a Lua error instead of a .NET exception.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dontUseLockstepSvr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dontUseLockstepSvr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dontUseLockstepSvr on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.dontUseLockstepSvr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skipMatching(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skipMatching");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skipMatching on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.skipMatching);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_noAI(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name noAI");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index noAI on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.noAI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_noDR(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name noDR");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index noDR on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.noDR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_noGrass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name noGrass");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index noGrass on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.noGrass);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_noDuwu(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name noDuwu");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index noDuwu on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.noDuwu);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_dontUseUIBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dontUseUIBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dontUseUIBundle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.dontUseUIBundle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_noSkill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name noSkill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index noSkill on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.noSkill);
		return 1;
	}

	/// <summary>
	/// nameHaveSuf follows the same path; only the field and the error text differ.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nameHaveSuf(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nameHaveSuf");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nameHaveSuf on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.nameHaveSuf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isFaceBook(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isFaceBook");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isFaceBook on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isFaceBook);
		return 1;
	}

	/// <summary>
	/// Static read with no object argument. There is no setter, so Lua can change the stored
	/// instance only through the _instance setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, MainCSharp.instance);
		return 1;
	}

	/// <summary>
	/// Read from the class, not from an object, and with no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DataPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, MainCSharp.DataPath);
		return 1;
	}

	/// <summary>
	/// Setters run with the object at index 1, the property name at 2 and the new value at 3,
	/// matching the object, key, value order of a Lua __newindex call. This static setter ignores
	/// index 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_luaMgr(IntPtr L)
	{
		// GetNetObject converts index 3 to a LuaScriptMgr. Because the field is static, the
		// assignment changes the manager seen by every MainCSharp.
		MainCSharp.luaMgr = (LuaScriptMgr)LuaScriptMgr.GetNetObject(L, 3, typeof(LuaScriptMgr));
		return 0;
	}

	/// <summary>
	/// Instance setter pattern used by the remaining setters. It runs the same null check and error
	/// messages as the getters, then converts index 3 and assigns it to that object's field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rpc(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rpc");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rpc on a nil value");
			}
		}

		// The value at index 3 must convert to RPCApplication before it replaces this object's
		// rpc.
		obj.rpc = (RPCApplication)LuaScriptMgr.GetNetObject(L, 3, typeof(RPCApplication));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__instance(IntPtr L)
	{
		// GetUnityObject is used here because MainCSharp is a Unity object type. The assignment
		// changes what get__instance pushes afterwards.
		MainCSharp._instance = (MainCSharp)LuaScriptMgr.GetUnityObject(L, 3, typeof(MainCSharp));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_configUrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name configUrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index configUrl on a nil value");
			}
		}

		// GetString reads index 3 as the new configUrl of this object only.
		obj.configUrl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_useBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useBundle on a nil value");
			}
		}

		// GetBoolean converts the Lua value at index 3. Each boolean setter below repeats this
		// step for its own field.
		obj.useBundle = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_debuglua(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name debuglua");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index debuglua on a nil value");
			}
		}

		obj.debuglua = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_localBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name localBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index localBundle on a nil value");
			}
		}

		obj.localBundle = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_localSceneBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name localSceneBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index localSceneBundle on a nil value");
			}
		}

		obj.localSceneBundle = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dontUseLockstepSvr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dontUseLockstepSvr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dontUseLockstepSvr on a nil value");
			}
		}

		// Changing this flag affects only the object found at index 1; the other MainCSharp
		// objects keep their own values.
		obj.dontUseLockstepSvr = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skipMatching(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skipMatching");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skipMatching on a nil value");
			}
		}

		obj.skipMatching = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_noAI(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name noAI");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index noAI on a nil value");
			}
		}

		obj.noAI = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_noDR(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name noDR");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index noDR on a nil value");
			}
		}

		obj.noDR = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_noGrass(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name noGrass");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index noGrass on a nil value");
			}
		}

		obj.noGrass = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_noDuwu(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name noDuwu");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index noDuwu on a nil value");
			}
		}

		obj.noDuwu = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_dontUseUIBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dontUseUIBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dontUseUIBundle on a nil value");
			}
		}

		obj.dontUseUIBundle = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_noSkill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name noSkill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index noSkill on a nil value");
			}
		}

		obj.noSkill = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_nameHaveSuf(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nameHaveSuf");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nameHaveSuf on a nil value");
			}
		}

		obj.nameHaveSuf = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isFaceBook(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MainCSharp obj = (MainCSharp)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isFaceBook");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isFaceBook on a nil value");
			}
		}

		// Last of the boolean setters. luaMgr, rpc, _instance and configUrl are the only setters
		// that take non-boolean values.
		obj.isFaceBook = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Method wrappers count self as an argument. GetTex needs self plus two strings, so
	/// CheckArgsCount expects 3. GetUnityObjectSelf fetches the MainCSharp at index 1, the strings
	/// come from indices 2 and 3 in call order, and the returned string is pushed as the one
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string o = obj.GetTex(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only self, so a colon call such as obj:initPay() leaves exactly one stack value. A dot
	/// call with no object, or extra arguments, fails the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int initPay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		obj.initPay();
		return 0;
	}

	/// <summary>
	/// Self-only call with no result, shaped like initPay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int releasePay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		obj.releasePay();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int startSdkpay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		// Index 2 must hold a wrapped GameMessage, converted with GetNetObject before startSdkpay
		// runs.
		GameMessage arg0 = (GameMessage)LuaScriptMgr.GetNetObject(L, 2, typeof(GameMessage));
		obj.startSdkpay(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onpayfail(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		// GetNumber's value is cast to int, which truncates toward zero, so 2.9 becomes 2 and -2.9
		// becomes -2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.onpayfail(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onpaysucc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		// The two strings at indices 2 and 3 are passed on in the same order.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.onpaysucc(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getorderAndPay(IntPtr L)
	{
		// Six stack values: self, three strings, a number at index 5 truncated to int, and a final
		// string at index 6. The reads must stay in the parameter order of
		// MainCSharp.getorderAndPay.
		LuaScriptMgr.CheckArgsCount(L, 6);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		string arg4 = LuaScriptMgr.GetLuaString(L, 6);
		obj.getorderAndPay(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int pay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		// Both numbers are truncated to int, so obj:pay(10.5, 3) passes 10 and 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.pay(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Self-only call with no result, shaped like initPay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateComps(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		obj.UpdateComps();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeLangeuage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		// Index 2 must convert to a GameObject and index 3 to a Transform; GetUnityObject checks
		// each against the stated Unity type.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		obj.ChangeLangeuage(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitLanguage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		// A single Transform at index 2 follows self.
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		obj.InitLanguage(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int QuitApp(IntPtr L)
	{
		// QuitApp is static, so the wrapper expects zero arguments and Lua must use a dot call,
		// MainCSharp.QuitApp(). A colon call would pass one argument and fail the count.
		LuaScriptMgr.CheckArgsCount(L, 0);
		MainCSharp.QuitApp();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReStartGame(IntPtr L)
	{
		// Static like QuitApp, so it also requires a dot call with no arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		MainCSharp.ReStartGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExitGame(IntPtr L)
	{
		// Unlike QuitApp and ReStartGame, ExitGame is an instance method and needs self at index
		// 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		obj.ExitGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadtxtWWW(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		// The string at index 2 is passed on and nothing is pushed back.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.loadtxtWWW(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitCoroutine(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MainCSharp obj = (MainCSharp)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MainCSharp");
		// The enumerator is pushed to Lua as returned; this wrapper does not start it as a
		// coroutine.
		System.Collections.IEnumerator o = obj.InitCoroutine();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Handles the __eq entry by fetching both values as UnityEngine.Object. The comparison uses
	/// Unity's overloaded ==, which also treats a destroyed object as equal to null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for any value that is not a Unity object, so two such values
		// reach null == null and the result is true.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
