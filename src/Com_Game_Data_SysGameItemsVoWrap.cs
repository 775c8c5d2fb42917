/*
 * Makes the data record Com.Game.Data.SysGameItemsVo readable and writable from Lua through
 * LuaInterface. Register hands the runtime a constructor, a type query and twenty field get/set
 * pairs, and Lua then reaches the record only through these static callbacks. Each callback works
 * purely on the Lua stack: it resolves slot 1 to the record, raises a Lua error if that fails,
 * then either pushes one field or stores slot 3 into it. Twelve setters read strings and eight
 * read numbers truncated to int. The only shared state is the cached Type in classType.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no instance state: every member is static, because the Lua runtime is given method
/// delegates rather than objects of this class.
/// </summary>
public class Com_Game_Data_SysGameItemsVoWrap
{
	/// <summary>
	/// Builds the method table and the field table, then registers both in a single call. Adding a
	/// field to the record means adding a LuaField entry here and writing its get_ and set_
	/// callbacks, because nothing pairs them automatically.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Class-level entries: New builds a fresh record and GetClassType returns the cached
		// System.Type. Neither one needs an existing record on the stack.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCom_Game_Data_SysGameItemsVo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The name strings are the keys that scripts use, and they mirror the C# member names
		// exactly, including the casing of ProductID and the spelling attachedhightEff. If a C#
		// member is renamed without changing its string here, Lua keeps the old name.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("unikey", get_unikey, set_unikey),
			new LuaField("items_id", get_items_id, set_items_id),
			new LuaField("langIndex", get_langIndex, set_langIndex),
			new LuaField("name", get_name, set_name),
			new LuaField("describe", get_describe, set_describe),
			new LuaField("type", get_type, set_type),
			new LuaField("level", get_level, set_level),
			new LuaField("quality", get_quality, set_quality),
			new LuaField("icon", get_icon, set_icon),
			new LuaField("model_id", get_model_id, set_model_id),
			new LuaField("hero_decorate_param", get_hero_decorate_param, set_hero_decorate_param),
			new LuaField("attachedhightEff", get_attachedhightEff, set_attachedhightEff),
			new LuaField("attachedskill", get_attachedskill, set_attachedskill),
			new LuaField("sell", get_sell, set_sell),
			new LuaField("selldiamond", get_selldiamond, set_selldiamond),
			new LuaField("inshop", get_inshop, set_inshop),
			new LuaField("offset", get_offset, set_offset),
			new LuaField("ProductID", get_ProductID, set_ProductID),
			new LuaField("ProductPrice", get_ProductPrice, set_ProductPrice),
			new LuaField("langIndex1", get_langIndex1, set_langIndex1),
		};

		// Passes the Lua-side dotted name and the C# type together with both tables, so scripts
		// reach the class through that dotted path.
		LuaScriptMgr.RegisterLib(L, "Com.Game.Data.SysGameItemsVo", typeof(Com.Game.Data.SysGameItemsVo), regs, fields, typeof(object));
	}

    /// <summary>
    /// Evaluated once when the class is initialised and reused by GetClassType, so every call
    /// pushes the same Type object.
    /// </summary>
    static Type classType = typeof(Com.Game.Data.SysGameItemsVo);

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native Lua code through a
	/// function pointer, which ahead-of-time compiled Mono builds require.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCom_Game_Data_SysGameItemsVo(IntPtr L)
	{
		// lua_gettop gives the argument count. SysGameItemsVo.New() passes 0 and succeeds, while
		// SysGameItemsVo:New() passes the library table as a hidden first argument, making the
		// count 1 and taking the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// The new record starts with whatever its parameterless constructor sets; no field is
			// filled here.
			Com.Game.Data.SysGameItemsVo obj = new Com.Game.Data.SysGameItemsVo();
			// The pushed object is the single result, so the return value is 1.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally; the return only
			// satisfies the int signature. Any argument at all lands here, including New(nil),
			// since an explicit nil still counts as one stack slot.
			return LuaDLL.luaL_error(L, "invalid arguments to method: Com.Game.Data.SysGameItemsVo.New");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Exactly one value is left on the stack, hence the return of 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unikey(IntPtr L)
	{
		// Slot 1 holds the receiver, which is the value on the left of the field access in Lua.
		// GetLuaObject gives back either an object or null, and null is handled below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The cast lets null through to the check below. A non-null object of some other class
		// would throw InvalidCastException here instead.
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			// lua_type separates the two failure messages. A table in slot 1 that did not resolve
			// to an object is reported as an unknown member, while nil, numbers and every other
			// type get the nil-index message.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name unikey");
			}
			else
			{
				// For example, reading a field from a variable holding nil reports attempt to
				// index unikey on a nil value.
				return LuaDLL.luaL_error(L, "attempt to index unikey on a nil value");
			}
		}

		// Pushes the field's current value and returns 1, so the field read in Lua evaluates to
		// that value.
		LuaScriptMgr.Push(L, obj.unikey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_items_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		// This is the same guard every getter and setter uses. Each copy embeds its own field name
		// in the message, so the text a script sees names the exact field it touched.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name items_id");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index items_id on a nil value");
			}
		}

		// items_id is a string field; its setter reads it with GetString.
		LuaScriptMgr.Push(L, obj.items_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_langIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name langIndex");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index langIndex on a nil value");
			}
		}

		// langIndex is stored as an int that its setter fills by truncating a Lua number. Writing
		// 2.5 and reading it back therefore gives 2.
		LuaScriptMgr.Push(L, obj.langIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				// The message repeats the word because the field itself is called name.
				return LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_describe(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name describe");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index describe on a nil value");
			}
		}

		// describe is pushed as stored, with no lookup or formatting applied in this wrapper.
		LuaScriptMgr.Push(L, obj.describe);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				// In Lua, obj.type reads this member and does not clash with Lua's global type
				// function, because field access and globals are separate namespaces.
				return LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// Pushes the stored int. Ints round-trip through a Lua number exactly, since every int
		// value fits in a double without loss.
		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_level(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name level");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
		}

		// level is one of the eight int fields; it reads back as a whole number whatever
		// fractional value was assigned.
		LuaScriptMgr.Push(L, obj.level);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_quality(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name quality");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index quality on a nil value");
			}
		}

		// quality works the same way as level: it is an int that was truncated on the way in.
		LuaScriptMgr.Push(L, obj.quality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_icon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name icon");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index icon on a nil value");
			}
		}

		// icon holds a string; this getter only pushes the text and loads nothing.
		LuaScriptMgr.Push(L, obj.icon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_model_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name model_id");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index model_id on a nil value");
			}
		}

		// model_id holds a string, because its setter reads slot 3 with GetString. A Lua test such
		// as obj.model_id == 12 is therefore false until the script converts, since Lua strings
		// never equal numbers.
		LuaScriptMgr.Push(L, obj.model_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hero_decorate_param(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name hero_decorate_param");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index hero_decorate_param on a nil value");
			}
		}

		// Pushed unchanged; any interpretation of its contents happens in the calling script.
		LuaScriptMgr.Push(L, obj.hero_decorate_param);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attachedhightEff(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name attachedhightEff");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index attachedhightEff on a nil value");
			}
		}

		// Scripts have to use the registered spelling attachedhightEff to reach this getter.
		LuaScriptMgr.Push(L, obj.attachedhightEff);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attachedskill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name attachedskill");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index attachedskill on a nil value");
			}
		}

		// attachedskill is a string field, so numeric use in Lua depends on the script converting
		// it.
		LuaScriptMgr.Push(L, obj.attachedskill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sell(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name sell");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index sell on a nil value");
			}
		}

		// sell is an int field and is independent of selldiamond; reading one never touches the
		// other.
		LuaScriptMgr.Push(L, obj.sell);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_selldiamond(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name selldiamond");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index selldiamond on a nil value");
			}
		}

		// selldiamond holds its own int, written by its own setter.
		LuaScriptMgr.Push(L, obj.selldiamond);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inshop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name inshop");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index inshop on a nil value");
			}
		}

		// inshop is an int, not a Lua boolean. Because 0 is truthy in Lua, a test like if
		// obj.inshop then also passes when the value is 0.
		LuaScriptMgr.Push(L, obj.inshop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_offset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name offset");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index offset on a nil value");
			}
		}

		// offset is a string. Lua arithmetic on it relies on string-to-number coercion, which
		// raises an error for text that is not numeric.
		LuaScriptMgr.Push(L, obj.offset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProductID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name ProductID");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index ProductID on a nil value");
			}
		}

		// ProductID is a string field and is pushed as text.
		LuaScriptMgr.Push(L, obj.ProductID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProductPrice(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name ProductPrice");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index ProductPrice on a nil value");
			}
		}

		// ProductPrice is also a string, so a price arrives in Lua as text. A comparison such as
		// obj.ProductPrice < 9 raises a compare error until tonumber is applied.
		LuaScriptMgr.Push(L, obj.ProductPrice);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_langIndex1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name langIndex1");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index langIndex1 on a nil value");
			}
		}

		// langIndex1 is a separate int from langIndex: each has its own getter and setter, and
		// neither updates the other.
		LuaScriptMgr.Push(L, obj.langIndex1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_unikey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name unikey");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index unikey on a nil value");
			}
		}

		// Setters read the new value from stack slot 3 and leave slot 2 unread. Returning 0 tells
		// Lua the assignment produced no results.
		obj.unikey = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_items_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name items_id");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index items_id on a nil value");
			}
		}

		// The assignment replaces the stored value outright; nothing here checks it against other
		// records.
		obj.items_id = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_langIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name langIndex");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index langIndex on a nil value");
			}
		}

		// The (int) cast truncates toward zero, so 7.9 stores 7 and -1.5 stores -1.
		obj.langIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		// The guard runs before slot 3 is read, so a bad receiver raises its error without any
		// value conversion taking place.
		obj.name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_describe(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name describe");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index describe on a nil value");
			}
		}

		// describe is replaced with the converted text as a whole; no merging with the previous
		// value takes place.
		obj.describe = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// type uses the same truncating conversion, so assigning 3.0 or 3.99 both store 3.
		obj.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_level(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name level");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
		}

		// level takes whatever int the truncation yields, and this method applies no lower or
		// upper bound.
		obj.level = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_quality(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name quality");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index quality on a nil value");
			}
		}

		// quality likewise accepts any truncated value, with no range check applied here.
		obj.quality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_icon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name icon");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index icon on a nil value");
			}
		}

		// String setters take whatever GetString returns for slot 3 and do no trimming or length
		// checking here.
		obj.icon = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_model_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name model_id");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index model_id on a nil value");
			}
		}

		// model_id takes a string even though other identifiers here are ints, so keep it on
		// GetString to match the field's type.
		obj.model_id = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hero_decorate_param(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name hero_decorate_param");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index hero_decorate_param on a nil value");
			}
		}

		// hero_decorate_param is stored as a single string; any structure inside it is not parsed
		// here.
		obj.hero_decorate_param = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_attachedhightEff(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name attachedhightEff");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index attachedhightEff on a nil value");
			}
		}

		// attachedhightEff is written through the same string path as the other text fields.
		obj.attachedhightEff = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_attachedskill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name attachedskill");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index attachedskill on a nil value");
			}
		}

		// attachedskill replaces the previous string completely on each assignment.
		obj.attachedskill = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sell(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name sell");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index sell on a nil value");
			}
		}

		// Truncation moves toward zero, so sell = -0.5 stores 0 rather than -1.
		obj.sell = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_selldiamond(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name selldiamond");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index selldiamond on a nil value");
			}
		}

		// selldiamond follows the same int conversion as sell and writes only its own field.
		obj.selldiamond = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inshop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name inshop");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index inshop on a nil value");
			}
		}

		// The field takes an int, so a flag is written as a number such as 1 or 0, and reading it
		// back gives that number rather than true or false.
		obj.inshop = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_offset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name offset");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index offset on a nil value");
			}
		}

		// offset is written as a string, unlike the numeric fields, so assigning offset = 5 goes
		// through GetString and not GetNumber.
		obj.offset = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProductID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name ProductID");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index ProductID on a nil value");
			}
		}

		// ProductID is read with GetString, which keeps it as text in the record.
		obj.ProductID = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProductPrice(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name ProductPrice");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index ProductPrice on a nil value");
			}
		}

		// ProductPrice is stored as a string, so no numeric conversion or rounding happens on the
		// way in.
		obj.ProductPrice = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_langIndex1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Game.Data.SysGameItemsVo obj = (Com.Game.Data.SysGameItemsVo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name langIndex1");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index langIndex1 on a nil value");
			}
		}

		// Uses the same int truncation as langIndex. This is the last of the twenty setters, each
		// paired with a LuaField entry in Register.
		obj.langIndex1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
