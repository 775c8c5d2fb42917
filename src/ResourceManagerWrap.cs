/*
 * Exposes ResourceManager to Lua as a library named "ResourceManager". Register builds one table
 * of method bindings and one of field bindings, then hands both to LuaScriptMgr.RegisterLib. Each
 * binding is a static callback that checks how many arguments sit on the Lua stack, reads them,
 * calls the matching static or instance member of ResourceManager, pushes any results and returns
 * how many it pushed. Instance bindings expect the ResourceManager object in slot 1, so Lua calls
 * them with colon syntax; static bindings take only their own arguments. A Lua function passed
 * where a Callback is expected is wrapped in a C# lambda.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class ResourceManagerWrap
{
	public ResourceManagerWrap()
	{}

	/// <summary>
	/// Cached Type object that GetClassType pushes to Lua.
	/// </summary>
	static Type classType = typeof(ResourceManager);

	/// <summary>
	/// Must run against a live Lua state before scripts use ResourceManager. The strings are the
	/// Lua-side names; "New" maps to the constructor binding and "GetClassType" to the Type
	/// accessor, and neither of these is a ResourceManager member.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnAwake", OnAwake),
			new LuaMethod("AutoConfig", AutoConfig),
			new LuaMethod("Destroy", Destroy),
			new LuaMethod("CheckAndDownloadBinData", CheckAndDownloadBinData),
			new LuaMethod("downLoadAssets", downLoadAssets),
			new LuaMethod("CheckDownLoadAssets", CheckDownLoadAssets),
			new LuaMethod("GetDownLoadInfo", GetDownLoadInfo),
			new LuaMethod("InitData", InitData),
			new LuaMethod("LoadGameObject", LoadGameObject),
			new LuaMethod("LoadResFromBundle", LoadResFromBundle),
			new LuaMethod("UnLoadBundle", UnLoadBundle),
			new LuaMethod("UnLoadAllAssets", UnLoadAllAssets),
			new LuaMethod("UnloadAllUnusedAssets", UnloadAllUnusedAssets),
			new LuaMethod("OnStart", OnStart),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("Enable", Enable),
			new LuaMethod("OnRestart", OnRestart),
			new LuaMethod("OnApplicationQuit", OnApplicationQuit),
			new LuaMethod("OnApplicationFocus", OnApplicationFocus),
			new LuaMethod("ClearResources", ClearResources),
			new LuaMethod("OnFirstLoadAssetBundle", OnFirstLoadAssetBundle),
			new LuaMethod("New", _CreateResourceManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a setter; assetMgr and Instance have a null setter, so
		// Lua can read them but not assign them through this table.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("openLog", get_openLog, set_openLog),
			new LuaField("dic_resmap", get_dic_resmap, set_dic_resmap),
			new LuaField("assetMgr", get_assetMgr, null),
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "ResourceManager", typeof(ResourceManager), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateResourceManager(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			ResourceManager obj = new ResourceManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally, so the return 0 below is
			// not reached on this path.
			LuaDLL.luaL_error(L, "invalid arguments to method: ResourceManager.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getters for static fields ignore the stack contents and push exactly one value, so they
	/// return 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_openLog(IntPtr L)
	{
		LuaScriptMgr.Push(L, ResourceManager.openLog);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dic_resmap(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, ResourceManager.dic_resmap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetMgr(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, ResourceManager.assetMgr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, ResourceManager.Instance);
		return 1;
	}

	/// <summary>
	/// Static field setters read the assigned value from slot 3, after the target and the key that
	/// a Lua assignment supplies; slots 1 and 2 are not used.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_openLog(IntPtr L)
	{
		ResourceManager.openLog = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dic_resmap(IntPtr L)
	{
		// The fetched object is cast directly to the dictionary type, so the assigned value has to
		// be that exact Dictionary of string to UnityEngine.Object.
		ResourceManager.dic_resmap = (Dictionary<System.String, UnityEngine.Object>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<System.String, UnityEngine.Object>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAwake(IntPtr L)
	{
		// The count of 1 is the instance alone, taken from slot 1; passing any extra argument
		// fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourceManager obj = (ResourceManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceManager");
		obj.OnAwake();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AutoConfig(IntPtr L)
	{
		// Static call with no arguments allowed, not even a self value, so Lua must call it with a
		// dot rather than a colon.
		LuaScriptMgr.CheckArgsCount(L, 0);
		ResourceManager.AutoConfig();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourceManager obj = (ResourceManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceManager");
		obj.Destroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckAndDownloadBinData(IntPtr L)
	{
		// Two arguments: a string in slot 1 and a completion callback in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Callback arg1 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		// A non-function value in slot 2 is taken as an existing .NET Callback delegate; a Lua
		// function is wrapped instead so the C# side can invoke it with no arguments.
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (Callback)LuaScriptMgr.GetNetObject(L, 2, typeof(Callback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The lambda captures the LuaFunction, keeping it reachable for as long as
			// ResourceManager holds the delegate.
			arg1 = () =>
			{
				func.Call();
			};
		}

		ResourceManager.CheckAndDownloadBinData(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int downLoadAssets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		ResourceManager.downLoadAssets();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckDownLoadAssets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		ResourceManager.CheckDownLoadAssets();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDownLoadInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both values go in by ref, so the two arguments act as in/out slots: whatever the callee
		// leaves in them is pushed back, and Lua receives two return values in the same order.
		Int64 arg0 = (Int64)LuaScriptMgr.GetNetObject(L, 1, typeof(Int64));
		Int64 arg1 = (Int64)LuaScriptMgr.GetNetObject(L, 2, typeof(Int64));
		ResourceManager.GetDownLoadInfo(ref arg0, ref arg1);
		LuaScriptMgr.Push(L, arg0);
		LuaScriptMgr.Push(L, arg1);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Callback arg1 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		// Same callback handling as CheckAndDownloadBinData: a Lua function is wrapped, anything
		// else is treated as a Callback delegate.
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (Callback)LuaScriptMgr.GetNetObject(L, 2, typeof(Callback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg1 = () =>
			{
				func.Call();
			};
		}

		ResourceManager.InitData(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadGameObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The GameObject from LoadGameObject is pushed as the single result.
		UnityEngine.GameObject o = ResourceManager.LoadGameObject(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadResFromBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The argument has to already be a SysGameResVo object from the .NET side; it is fetched
		// by type and cast, not built from a Lua table.
		Com.Game.Data.SysGameResVo arg0 = (Com.Game.Data.SysGameResVo)LuaScriptMgr.GetNetObject(L, 1, typeof(Com.Game.Data.SysGameResVo));
		UnityEngine.Object o = ResourceManager.LoadResFromBundle(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnLoadBundle(IntPtr L)
	{
		// Chooses an overload by argument types: exactly two arguments are required, and the
		// single-string form is tested before the string-array form.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.String), typeof(bool)))
		{
			System.String arg0 = LuaScriptMgr.GetString(L, 1);
			// lua_toboolean follows Lua truthiness: nil and false give false, and every other
			// value gives true.
			bool arg1 = LuaDLL.lua_toboolean(L, 2);
			ResourceManager.UnLoadBundle(arg0, arg1);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.String[]), typeof(bool)))
		{
			System.String[] arg0 = LuaScriptMgr.GetArrayString(L, 1);
			bool arg1 = LuaDLL.lua_toboolean(L, 2);
			ResourceManager.UnLoadBundle(arg0, arg1);
			return 0;
		}
		else
		{
			// Any other shape, such as one or three arguments or a non-string first argument,
			// raises a Lua error.
			LuaDLL.luaL_error(L, "invalid arguments to method: ResourceManager.UnLoadBundle");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnLoadAllAssets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The flag is passed unchanged to the static UnLoadAllAssets.
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		ResourceManager.UnLoadAllAssets(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAllUnusedAssets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		ResourceManager.UnloadAllUnusedAssets();
		return 0;
	}

	/// <summary>
	/// The lifecycle bindings from here on (OnStart, OnUpdate, OnDestroy, OnRestart,
	/// OnApplicationQuit) accept only the instance and forward a single call to it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourceManager obj = (ResourceManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceManager");
		obj.OnStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourceManager obj = (ResourceManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceManager");
		obj.OnUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourceManager obj = (ResourceManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceManager");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Enable(IntPtr L)
	{
		// Enable takes the instance plus one boolean, hence the expected count of 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResourceManager obj = (ResourceManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceManager");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.Enable(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourceManager obj = (ResourceManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceManager");
		obj.OnRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnApplicationQuit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourceManager obj = (ResourceManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceManager");
		obj.OnApplicationQuit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnApplicationFocus(IntPtr L)
	{
		// Same shape as Enable: the instance in slot 1 and the focus flag in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ResourceManager obj = (ResourceManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceManager");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.OnApplicationFocus(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearResources(IntPtr L)
	{
		// Static, so no self argument is accepted.
		LuaScriptMgr.CheckArgsCount(L, 0);
		ResourceManager.ClearResources();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFirstLoadAssetBundle(IntPtr L)
	{
		// Instance call: Lua must pass the ResourceManager object as the only argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourceManager obj = (ResourceManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ResourceManager");
		obj.OnFirstLoadAssetBundle();
		return 0;
	}
}
