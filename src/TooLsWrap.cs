/*
 * Exposes TooLs to Lua as a library named "TooLs" with MonoBehaviour as its base type, offering
 * four helper methods, a type query, an equality operator and two string fields. Register must run
 * on a Lua state before scripts use the library. It pairs each Lua name with one of the callbacks
 * below. Each callback reads its arguments from fixed stack slots, forwards them to TooLs, pushes
 * any result and returns how many values it pushed. Lua cannot construct an instance.
 */
using System;
using LuaInterface;
using UnityEngine;

public class TooLsWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("AddPlaneChild", new LuaCSFunction(TooLsWrap.AddPlaneChild)),
			new LuaMethod("AddChild", new LuaCSFunction(TooLsWrap.AddChild)),
			new LuaMethod("FindChild", new LuaCSFunction(TooLsWrap.FindChild)),
			new LuaMethod("StrSplit", new LuaCSFunction(TooLsWrap.StrSplit)),
			new LuaMethod("New", new LuaCSFunction(TooLsWrap._CreateTooLs)),
			new LuaMethod("GetClassType", new LuaCSFunction(TooLsWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(TooLsWrap.Lua_Eq))
		};
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("IP", new LuaCSFunction(TooLsWrap.get_IP), new LuaCSFunction(TooLsWrap.set_IP)),
			new LuaField("Port", new LuaCSFunction(TooLsWrap.get_Port), new LuaCSFunction(TooLsWrap.set_Port))
		};
		LuaScriptMgr.RegisterLib(L, "TooLs", typeof(TooLs), array, array2, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateTooLs(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return, so the return below is never reached.
		LuaDLL.luaL_error(L, "TooLs class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, TooLsWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IP(IntPtr L)
	{
		LuaScriptMgr.Push(L, TooLs.IP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Port(IntPtr L)
	{
		LuaScriptMgr.Push(L, TooLs.Port);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IP(IntPtr L)
	{
		// The new value is read from stack slot 3; slots 1 and 2 are not read here.
		TooLs.IP = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Port(IntPtr L)
	{
		TooLs.Port = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddPlaneChild(IntPtr L)
	{
		// Arity is checked first, so a call with any count other than 3 fails before the parent,
		// child and vector are read.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GameObject parentObj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		GameObject childObj = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		Vector3 vector = LuaScriptMgr.GetVector3(L, 3);
		TooLs.AddPlaneChild(parentObj, childObj, vector);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddChild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Transform trans = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
		Transform trans2 = (Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(Transform));
		TooLs.AddChild(trans, trans2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindChild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Transform trans = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		Transform luaObject = TooLs.FindChild(trans, luaString);
		// The cast picks the Push overload for Unity objects.
		LuaScriptMgr.Push(L, (UnityEngine.Object)luaObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StrSplit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		// Lua receives no value from this call.
		TooLs.StrSplit(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// `as` turns any value that is not a UnityEngine.Object into null, so two such operands
		// compare equal.
		UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses Unity's overloaded ==, so a destroyed object compares equal to null.
		bool b = lhs == obj;
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// GetClassType pushes this value to Lua.
	/// </summary>
	private static Type classType = typeof(TooLs);
}
