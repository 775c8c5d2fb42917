/*
 * Exposes BaseDataMgr's configuration lookups, a constructor and two fields to Lua scripts through
 * LuaInterface. Register publishes one library named "BaseDataMgr" that pairs each Lua-visible
 * name with a static callback here. Each callback reads its arguments from the Lua stack L, with
 * the receiver object at index 1 for instance members. It then calls the matching BaseDataMgr
 * member and pushes any result. The return value is how many results were left on the stack: 1 for
 * getters and lookups, 0 for setters and void calls. A wrong argument count or type ends in
 * luaL_error, either in an explicit branch or through CheckArgsCount.
 */
using System;
using LuaInterface;

public class BaseDataMgrWrap
{
	public BaseDataMgrWrap()
	{
	}

	/// <summary>
	/// Computed once and handed out by GetClassType, so Lua receives the same Type object on every
	/// call.
	/// </summary>
	private static Type classType = typeof(BaseDataMgr);

	/// <summary>
	/// Must run against a live Lua state before any script refers to BaseDataMgr. The strings in
	/// the method table are the exact names Lua code calls. "New" maps to the constructor callback.
	/// The instance field is given a null setter, so only its getter is registered. typeof(object)
	/// is passed as the base type.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(
			L, 
			"BaseDataMgr", 
			typeof(BaseDataMgr), 
			new LuaMethod[] 
			{
				new LuaMethod("getClzType", getClzType),
				new LuaMethod("init", init),
				new LuaMethod("parse", parse),
				new LuaMethod("InitBaseConfigData", InitBaseConfigData),
				new LuaMethod("InitBaseConfigDataXML", InitBaseConfigDataXML),
				new LuaMethod("getData", getData),
				new LuaMethod("GetBattleConfData", GetBattleConfData),
				new LuaMethod("GetWeaponConfData", GetWeaponConfData),
				new LuaMethod("GetExpConfigData", GetExpConfigData),
				new LuaMethod("GetPlayerNameData", GetPlayerNameData),
				new LuaMethod("GetSkillCondition", GetSkillCondition),
				new LuaMethod("GetSkillData", GetSkillData),
				new LuaMethod("GetSkillEffect", GetSkillEffect),
				new LuaMethod("GetUnitsMainData", GetUnitsMainData),
				new LuaMethod("GetGameItemData", GetGameItemData),
				new LuaMethod("GetGameItemDic", GetGameItemDic),
				new LuaMethod("GetGameResData", GetGameResData),
				new LuaMethod("GetLanguageData", GetLanguageData),
				new LuaMethod("GetAiConfigData", GetAiConfigData),
				new LuaMethod("GetCommonConfigData", GetCommonConfigData),
				new LuaMethod("GetMapShrinkData", GetMapShrinkData),
				new LuaMethod("New", _CreateBaseDataMgr),
				new LuaMethod("GetClassType", GetClassType),
			},
			new LuaField[] 
			{
				new LuaField("instance", get_instance, null),
				new LuaField("IsBaseDataInit", get_IsBaseDataInit, set_IsBaseDataInit),
			},
			typeof(object)
		);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBaseDataMgr(IntPtr L)
	{
		// The argument count decides the outcome: BaseDataMgr.New() pushes a fresh object and
		// returns 1, while BaseDataMgr.New(x) reaches the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			BaseDataMgr obj = new BaseDataMgr();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: BaseDataMgr.New");
		}
	}

	/// <summary>
	/// Get the type object of class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
#region Register LuaField

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		// instance is read from the class rather than from an object, so nothing is taken from the
		// stack. Whatever the static holds is pushed, including null.
		LuaScriptMgr.PushObject(L, BaseDataMgr.instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsBaseDataInit(IntPtr L)
	{
		// Index 1 holds the object being indexed from Lua.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseDataMgr obj = (BaseDataMgr)o;

		if (obj == null)
		{
			// Without a BaseDataMgr object, the two errors are told apart by the Lua type. A table
			// at index 1 means the member was looked up on a table, so the name counts as unknown;
			// any other value is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name IsBaseDataInit");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index IsBaseDataInit on a nil value");
			}
		}

		// Pushes the bool as a Lua boolean and returns 1, the single value the Lua field read
		// receives.
		LuaScriptMgr.Push(L, obj.IsBaseDataInit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsBaseDataInit(IntPtr L)
	{
		// Same receiver handling and error split as the getter, so a bad receiver reports the same
		// messages on both read and write.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BaseDataMgr obj = (BaseDataMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name IsBaseDataInit");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index IsBaseDataInit on a nil value");
			}
		}

		// For an assignment the stack holds object, member key and new value, so the value is read
		// from index 3, not index 2.
		obj.IsBaseDataInit = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
#endregion

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getClzType(IntPtr L)
	{
		// Two arguments are the receiver plus one name, which matches a Lua colon call such as
		// obj:getClzType(name).
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Type o = obj.getClzType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		// GetVarObject takes the Lua value without a fixed type, and init receives it as a plain
		// object.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.init(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int parse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		// Only the receiver is expected, and nothing is pushed, so the Lua call returns no values.
		obj.parse();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitBaseConfigData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		// The Lua argument is converted into a byte[] before init runs, so the managed method
		// never sees the Lua value itself.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		obj.InitBaseConfigData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitBaseConfigDataXML(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		// Takes no data from Lua and only triggers the loading method on the receiver.
		obj.InitBaseConfigDataXML();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getData(IntPtr L)
	{
		// getData has two overloads chosen by the second argument's type. The Type test runs first
		// and the string test second, and any other shape, including a wrong count, is an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BaseDataMgr), typeof(Type)))
		{
			BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
			Type arg0 = LuaScriptMgr.GetTypeObject(L, 2);
			System.Collections.Generic.Dictionary<string, object> o = obj.getData(arg0);
			// The returned Dictionary<string, object> is pushed as an object, so Lua scripts index
			// it through the bridge rather than as a native table.
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BaseDataMgr), typeof(string)))
		{
			BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			System.Collections.Generic.Dictionary<string, object> o = obj.getData(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: BaseDataMgr.getData");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBattleConfData(IntPtr L)
	{
		// Count 1 calls the overload with no key, as in obj:GetBattleConfData(). Count 2 passes a
		// string key, as in obj:GetBattleConfData(key). Any other count raises the error below.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
			Com.Game.Data.SysBattleconfigVo o = obj.GetBattleConfData();
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 2)
		{
			BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			Com.Game.Data.SysBattleconfigVo o = obj.GetBattleConfData(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: BaseDataMgr.GetBattleConfData");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWeaponConfData(IntPtr L)
	{
		// The keyed lookups from here on share one shape: exactly receiver plus string key, and
		// the matching record object is pushed as the single result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Com.Game.Data.SysWeaponVo o = obj.GetWeaponConfData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetExpConfigData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Com.Game.Data.SysExpConfigVo o = obj.GetExpConfigData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerNameData(IntPtr L)
	{
		// Same receiver-plus-key shape, and the key is read with GetLuaString like the other keyed
		// lookups.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Com.Game.Data.SysPlayerNameVo o = obj.GetPlayerNameData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillCondition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Com.Game.Data.SysSkillConditionVo o = obj.GetSkillCondition(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillData(IntPtr L)
	{
		// Checks for exactly two arguments, so a call with no key or with extra arguments never
		// reaches GetSkillData.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Com.Game.Data.SysSkillVo o = obj.GetSkillData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Com.Game.Data.SysSkillEffectVo o = obj.GetSkillEffect(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitsMainData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Com.Game.Data.SysUnitsMainVo o = obj.GetUnitsMainData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameItemData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Looks up one item record by its key. GetGameItemDic below returns the whole dictionary
		// instead.
		Com.Game.Data.SysGameItemsVo o = obj.GetGameItemData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameItemDic(IntPtr L)
	{
		// Only the receiver is allowed, because the whole item dictionary is returned without a
		// key.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		System.Collections.Generic.Dictionary<string, object> o = obj.GetGameItemDic();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameResData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Com.Game.Data.SysGameResVo o = obj.GetGameResData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLanguageData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Com.Game.Data.SysLanguageVo o = obj.GetLanguageData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAiConfigData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Com.Game.Data.SysAiConfigVo o = obj.GetAiConfigData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCommonConfigData(IntPtr L)
	{
		// Single-argument check: the common configuration is fetched without any key.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		Com.Game.Data.SysCommonConfigVo o = obj.GetCommonConfigData();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMapShrinkData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BaseDataMgr obj = (BaseDataMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BaseDataMgr");
		// GetNumber yields a double, and the int cast truncates toward zero, so 3.9 becomes 3 and
		// -2.5 becomes -2 before the lookup.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The lookup receives the truncated int, so fractional Lua numbers reach the same record
		// as their whole part.
		Com.Game.Data.SysMapShrinkVo o = obj.GetMapShrinkData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
