/*
 * Exposes peldevio.toywar.wingModel to Lua scripts. Register builds a table of callable functions
 * and a table of getter/setter pairs for fields, then passes both to LuaScriptMgr.RegisterLib.
 * After that, each callback runs against the Lua stack L. Accessors find the target object in
 * stack slot 1, setters read the new value from slot 3, and getters push one result.
 */
using LuaInterface;

/// <summary>
/// Binds peldevio.toywar.wingModel into Lua: a constructor, a type query, and read/write fields id and
/// isusing.
/// </summary>
public class peldevio_toywar_wingModelWrap
{
	public peldevio_toywar_wingModelWrap()
	{
	}

	/// <summary>
	/// GetClassType pushes this Type so scripts can obtain the wrapped System.Type.
	/// </summary>
	private static System.Type classType = typeof(peldevio.toywar.wingModel);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _Createneo_toywar_wingModel),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("isusing", get_isusing, set_isusing),
		};

		// The type registers under the dotted name "peldevio.toywar.wingModel" with object as its base,
		// so scripts reach it through that path.
		LuaScriptMgr.RegisterLib(L, "peldevio.toywar.wingModel", typeof(peldevio.toywar.wingModel), regs, fields, typeof(object));
}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Createneo_toywar_wingModel(System.IntPtr L)
	{
		// Only an empty call, New(), builds an object; any argument count above zero falls through
		// to the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			peldevio.toywar.wingModel obj = new peldevio.toywar.wingModel();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error and does not return, so the return 0 below is not reached
		// at runtime.
		LuaDLL.luaL_error(L, "invalid arguments to method: peldevio.toywar.wingModel.New");
		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		peldevio.toywar.wingModel v = (peldevio.toywar.wingModel)o;

		// A null here means slot 1 held no wrapped instance. A table in that slot gets the
		// unknown-member message and anything else gets the nil-value message, and either error
		// stops before v.id is read.
		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isusing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		peldevio.toywar.wingModel v = (peldevio.toywar.wingModel)o;

		// The null handling matches get_id; only the member name in the messages differs.
		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isusing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isusing on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isusing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		peldevio.toywar.wingModel v = (peldevio.toywar.wingModel)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// GetString converts the value in slot 3, so a script assignment such as wing.id = "x"
		// stores "x".
		v.id = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isusing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		peldevio.toywar.wingModel v = (peldevio.toywar.wingModel)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isusing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isusing on a nil value");
			}
		}

		// GetBoolean reads slot 3 into isusing; a setter leaves no results for Lua, hence the
		// return of 0.
		v.isusing = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
}
