/*
 * Exposes the Configs type to Lua scripts through the LuaInterface bridge. Register builds one
 * table of named callbacks and another of field accessors, and passes both to
 * LuaScriptMgr.RegisterLib under the Lua name "Configs". Each callback reads its arguments from
 * the Lua stack by position, with the Configs instance always in slot 1 for instance calls. It
 * calls the matching Configs member, pushes any result and returns how many values it pushed.
 * Field getters and setters share one null check that turns a missing instance into a Lua error,
 * and Register must run on a Lua state before scripts can call Configs.New or any method.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class ConfigsWrap
{
	/// <summary>
	/// Cached once per type and handed back unchanged by GetClassType, so every call pushes the
	/// same Type object.
	/// </summary>
	private static Type classType = typeof(Configs);

	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua scripts use with its callback. "New" is routed to
		// _CreateConfigs, and "__eq" is the Lua equality metamethod, so == between two Configs
		// values in Lua runs Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("parse", parse),
			new LuaMethod("GetHarm", GetHarm),
			new LuaMethod("GetSpinSpeed", GetSpinSpeed),
			new LuaMethod("GetWindChopHarm", GetWindChopHarm),
			new LuaMethod("GetDashHarm", GetDashHarm),
			new LuaMethod("GetKnockDownTime", GetKnockDownTime),
			new LuaMethod("GetShopConsume", GetShopConsume),
			new LuaMethod("GetDropExpRatio", GetDropExpRatio),
			new LuaMethod("GetTimePerGame", GetTimePerGame),
			new LuaMethod("GetTimePerGames", GetTimePerGames),
			new LuaMethod("GetRageThreshold", GetRageThreshold),
			new LuaMethod("GetDropHpRatio", GetDropHpRatio),
			new LuaMethod("GetPlayerIcon", GetPlayerIcon),
			new LuaMethod("GetAiIDoffset", GetAiIDoffset),
			new LuaMethod("GetCrownTime", GetCrownTime),
			new LuaMethod("GetCNTex", GetCNTex),
			new LuaMethod("GetENTex", GetENTex),
			new LuaMethod("GetTex", GetTex),
			new LuaMethod("New", _CreateConfigs),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field name is paired with a getter and a setter: reading cfg.level in Lua calls
		// get_level, and assigning to it calls set_level.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("level", get_level, set_level),
			new LuaField("skill", get_skill, set_skill),
			new LuaField("rage", get_rage, set_rage),
			new LuaField("fract", get_fract, set_fract),
			new LuaField("battle", get_battle, set_battle),
			new LuaField("common", get_common, set_common),
			new LuaField("ms", get_ms, set_ms),
		};

		// UnityEngine.ScriptableObject is passed to RegisterLib as the base type for the
		// registered library.
		LuaScriptMgr.RegisterLib(L, "Configs", typeof(Configs), regs, fields, typeof(UnityEngine.ScriptableObject));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateConfigs(IntPtr L)
	{
		// lua_gettop returns the number of arguments the script passed, since the callback's stack
		// holds only its arguments on entry.
		int count = LuaDLL.lua_gettop(L);

		// Only the argument-free form is accepted. For example, Configs.New() pushes a new
		// instance and returns 1, while Configs.New(1) gives a count of 1 and reaches the error
		// branch.
		if (count == 0)
		{
			Configs obj = new Configs();
			LuaScriptMgr.Push(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error; the trailing return 0 only gives this path a value to
			// return.
			LuaDLL.luaL_error(L, "invalid arguments to method: Configs.New");
		}

		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// One result: the cached Type of Configs.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_level(IntPtr L)
	{
		// Slot 1 holds the value being indexed. The cast is direct, so a non-null object of
		// another type throws InvalidCastException instead of reaching the null branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		// A null instance is reported according to what slot 1 actually is. A Lua table yields
		// "unknown member name", and anything else, such as nil, yields "attempt to index ... on a
		// nil value". The dereference below depends on luaL_error not returning.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name level");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
		}

		// Pushes the field's current value and returns 1, the single result of the field read.
		LuaScriptMgr.PushObject(L, obj.level);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skill(IntPtr L)
	{
		// Same lookup and error pattern as get_level, applied to the skill field.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skill on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.skill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rage(IntPtr L)
	{
		// Same pattern again for rage; only the member name in the messages and the field read
		// differ.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rage on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.rage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fract(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fract");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fract on a nil value");
			}
		}

		// fract is pushed with PushObject, like the other fields.
		LuaScriptMgr.PushObject(L, obj.fract);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name battle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index battle on a nil value");
			}
		}

		// battle is pushed with PushObject, like the other fields.
		LuaScriptMgr.PushObject(L, obj.battle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_common(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name common");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index common on a nil value");
			}
		}

		// common is pushed with PushObject, like the other fields.
		LuaScriptMgr.PushObject(L, obj.common);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ms(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ms");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ms on a nil value");
			}
		}

		// The List<MapShrinkConfig> is pushed as one value through PushObject, in the same way as
		// the single config objects.
		LuaScriptMgr.PushObject(L, obj.ms);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_level(IntPtr L)
	{
		// Setters check the instance in slot 1 with the same null handling as the getters.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name level");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
		}

		// For an assignment the new value is read from slot 3; slot 2 is not read here.
		// GetNetObject is asked for a LevelConfig, and the result is cast before it is stored. The
		// setter returns 0 because an assignment produces no Lua results.
		obj.level = (LevelConfig)LuaScriptMgr.GetNetObject(L, 3, typeof(LevelConfig));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skill on a nil value");
			}
		}

		// The SkillConfig value is taken from slot 3 and replaces the skill field.
		obj.skill = (SkillConfig)LuaScriptMgr.GetNetObject(L, 3, typeof(SkillConfig));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rage on a nil value");
			}
		}

		// The RageConfig value is taken from slot 3, as in the other setters.
		obj.rage = (RageConfig)LuaScriptMgr.GetNetObject(L, 3, typeof(RageConfig));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fract(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fract");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fract on a nil value");
			}
		}

		// The FractConfig value is taken from slot 3 and stored directly.
		obj.fract = (FractConfig)LuaScriptMgr.GetNetObject(L, 3, typeof(FractConfig));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name battle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index battle on a nil value");
			}
		}

		// The BattleConfig value is taken from slot 3 and stored directly.
		obj.battle = (BattleConfig)LuaScriptMgr.GetNetObject(L, 3, typeof(BattleConfig));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_common(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name common");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index common on a nil value");
			}
		}

		// The CommonConfig value is taken from slot 3 and stored directly.
		obj.common = (CommonConfig)LuaScriptMgr.GetNetObject(L, 3, typeof(CommonConfig));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ms(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Configs obj = (Configs)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ms");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ms on a nil value");
			}
		}

		// The whole list reference is replaced with the one from slot 3; no elements are merged.
		obj.ms = (List<MapShrinkConfig>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<MapShrinkConfig>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int parse(IntPtr L)
	{
		// The argument count selects the overload: 1 calls parse() and 2 calls parse(string). A
		// colon call such as cfg:parse("x") puts cfg in slot 1, which makes the count 2.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// GetUnityObjectSelf reads the instance from slot 1, with "Configs" passed as the
			// expected type name.
			Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
			obj.parse();
			return 0;
		}
		else if (count == 2)
		{
			Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
			// Slot 2 is read as a string and handed to the one-argument overload.
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.parse(arg0);
			return 0;
		}
		
		// Any other count, such as 0 or 3, reaches this error.
		LuaDLL.luaL_error(L, "invalid arguments to method: Configs.parse");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHarm(IntPtr L)
	{
		// Four slots are required: the instance and three arguments. The unit record comes from
		// slot 2, an integer from slot 3 and a Fix32 from slot 4.
		LuaScriptMgr.CheckArgsCount(L, 4);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		Com.Game.Data.SysUnitsMainVo arg0 = (Com.Game.Data.SysUnitsMainVo)LuaScriptMgr.GetNetObject(L, 2, typeof(Com.Game.Data.SysUnitsMainVo));
		// The value from GetNumber is converted with an explicit Int32 cast.
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		FixedMath.Fix32 arg2 = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 4, typeof(FixedMath.Fix32));
		FixedMath.Fix32 o = obj.GetHarm(arg0,arg1,arg2);
		// PushValue is used for the Fix32 result, while int and string results below use Push.
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpinSpeed(IntPtr L)
	{
		// Same four-slot layout and Fix32 result as GetHarm, calling GetSpinSpeed.
		LuaScriptMgr.CheckArgsCount(L, 4);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		Com.Game.Data.SysUnitsMainVo arg0 = (Com.Game.Data.SysUnitsMainVo)LuaScriptMgr.GetNetObject(L, 2, typeof(Com.Game.Data.SysUnitsMainVo));
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		FixedMath.Fix32 arg2 = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 4, typeof(FixedMath.Fix32));
		FixedMath.Fix32 o = obj.GetSpinSpeed(arg0,arg1,arg2);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWindChopHarm(IntPtr L)
	{
		// Same four-slot layout as GetHarm, calling GetWindChopHarm.
		LuaScriptMgr.CheckArgsCount(L, 4);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		Com.Game.Data.SysUnitsMainVo arg0 = (Com.Game.Data.SysUnitsMainVo)LuaScriptMgr.GetNetObject(L, 2, typeof(Com.Game.Data.SysUnitsMainVo));
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		FixedMath.Fix32 arg2 = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 4, typeof(FixedMath.Fix32));
		FixedMath.Fix32 o = obj.GetWindChopHarm(arg0,arg1,arg2);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDashHarm(IntPtr L)
	{
		// Same four-slot layout as GetHarm, calling GetDashHarm.
		LuaScriptMgr.CheckArgsCount(L, 4);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		Com.Game.Data.SysUnitsMainVo arg0 = (Com.Game.Data.SysUnitsMainVo)LuaScriptMgr.GetNetObject(L, 2, typeof(Com.Game.Data.SysUnitsMainVo));
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		FixedMath.Fix32 arg2 = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 4, typeof(FixedMath.Fix32));
		FixedMath.Fix32 o = obj.GetDashHarm(arg0,arg1,arg2);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKnockDownTime(IntPtr L)
	{
		// Two slots: the instance and a unit record; the result is a Fix32.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		Com.Game.Data.SysUnitsMainVo arg0 = (Com.Game.Data.SysUnitsMainVo)LuaScriptMgr.GetNetObject(L, 2, typeof(Com.Game.Data.SysUnitsMainVo));
		FixedMath.Fix32 o = obj.GetKnockDownTime(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShopConsume(IntPtr L)
	{
		// Two slots: the instance and a unit record. The Int32 result is pushed with Push.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		Com.Game.Data.SysUnitsMainVo arg0 = (Com.Game.Data.SysUnitsMainVo)LuaScriptMgr.GetNetObject(L, 2, typeof(Com.Game.Data.SysUnitsMainVo));
		System.Int32 o = obj.GetShopConsume(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDropExpRatio(IntPtr L)
	{
		// Only the instance is expected; no further arguments are read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		FixedMath.Fix32 o = obj.GetDropExpRatio();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTimePerGame(IntPtr L)
	{
		// Two slots: the instance and a string key passed to GetTimePerGame.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		FixedMath.Fix32 o = obj.GetTimePerGame(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTimePerGames(IntPtr L)
	{
		// Instance only; GetTimePerGames takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		FixedMath.Fix32 o = obj.GetTimePerGames();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRageThreshold(IntPtr L)
	{
		// Instance only; the Fix32 result is pushed with PushValue.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		FixedMath.Fix32 o = obj.GetRageThreshold();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDropHpRatio(IntPtr L)
	{
		// Instance only; the Fix32 result is pushed with PushValue.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		FixedMath.Fix32 o = obj.GetDropHpRatio();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerIcon(IntPtr L)
	{
		// Two slots: a string goes in and a string comes back through Push.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String o = obj.GetPlayerIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAiIDoffset(IntPtr L)
	{
		// Instance only; the Fix32 result is pushed with PushValue.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		FixedMath.Fix32 o = obj.GetAiIDoffset();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCrownTime(IntPtr L)
	{
		// Two slots: the instance and a string key; the result is a Fix32.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		FixedMath.Fix32 o = obj.GetCrownTime(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCNTex(IntPtr L)
	{
		// Two slots: a string key goes in and a string comes back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String o = obj.GetCNTex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetENTex(IntPtr L)
	{
		// Same shape as GetCNTex, calling GetENTex.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String o = obj.GetENTex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTex(IntPtr L)
	{
		// Three slots: the instance and two strings, passed to GetTex in stack order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Configs obj = (Configs)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Configs");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String o = obj.GetTex(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Both operands are read by slot. The as cast turns any value that is not a
		// UnityEngine.Object into null, so two such values compare equal.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, so a destroyed Unity object compares equal
		// to null. The boolean is returned as the one result.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
