/*
 * Binds two game model classes to a Lua state, so scripts can construct them, read and write their
 * fields, and call the user model's material, hero, wing, login-bonus and merge helpers. Each
 * Register call builds tables of LuaCSFunction callbacks and passes them to
 * LuaScriptMgr.RegisterLib. That must happen before scripts use the dotted names. Every callback
 * takes the Lua state, finds its target object in stack slot 1, reads any arguments from later
 * slots, and returns how many values it pushed back. Field accessors resolve the target through a
 * GetTarget helper that raises a Lua error when slot 1 holds no model object, while method
 * callbacks first check the argument count and then use GetNetObjectSelf.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

/// <summary>
/// Exposes peldevio.toywar.UserModel to Lua: its fields as properties, its helper methods, and a
/// zero-argument constructor under New.
/// </summary>
public class peldevio_toywar_UserModelWrap {
    /// <summary>
    /// Every member the wrapper uses is static, so Register and the callbacks work without an
    /// instance.
    /// </summary>
    public peldevio_toywar_UserModelWrap() {
    }

    /// <summary>
    /// Cached Type that GetClassType hands back to Lua, so scripts can get the bound .NET type
    /// without looking it up by name.
    /// </summary>
    private static Type classType = typeof(peldevio.toywar.UserModel);

    /// <summary>
    /// Builds the method and field tables for the user model and registers them in one call.
    /// Lookups use these exact strings, so name and Name are two separate fields: the first is
    /// writable and the second is read-only.
    /// </summary>
    public static void Register(IntPtr L) {
        LuaMethod[] methods = new LuaMethod[] {
            new LuaMethod("getmaterial", new LuaCSFunction(getmaterial)),
            new LuaMethod("setmaterial", new LuaCSFunction(setmaterial)),
            new LuaMethod("addmaterial", new LuaCSFunction(addmaterial)),
            new LuaMethod("getheromodel", new LuaCSFunction(getheromodel)),
            new LuaMethod("getWingModel", new LuaCSFunction(getWingModel)),
            new LuaMethod("canUserGetLoginBonus", new LuaCSFunction(canUserGetLoginBonus)),
            new LuaMethod("merge", new LuaCSFunction(merge)),
            new LuaMethod("New", new LuaCSFunction(_Createneo_toywar_UserModel)),
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
        };

        // Each LuaField pairs a getter with a setter; a null setter, as for idChange, instance and
        // Name, makes that field read-only from Lua.
        LuaField[] fields = new LuaField[] {
            new LuaField("heroModelLst", new LuaCSFunction(get_heroModelLst), new LuaCSFunction(set_heroModelLst)),
            new LuaField("materilLst", new LuaCSFunction(get_materilLst), new LuaCSFunction(set_materilLst)),
            new LuaField("wingList", new LuaCSFunction(get_wingList), new LuaCSFunction(set_wingList)),
            new LuaField("currSelectedHero", new LuaCSFunction(get_currSelectedHero), new LuaCSFunction(set_currSelectedHero)),
            new LuaField("idChange", new LuaCSFunction(get_idChange), null),
            new LuaField("name", new LuaCSFunction(get_name), new LuaCSFunction(set_name)),
            new LuaField("wings", new LuaCSFunction(get_wings), new LuaCSFunction(set_wings)),
            new LuaField("materials", new LuaCSFunction(get_materials), new LuaCSFunction(set_materials)),
            new LuaField("heroes", new LuaCSFunction(get_heroes), new LuaCSFunction(set_heroes)),
            new LuaField("canGetLoginBonus", new LuaCSFunction(get_canGetLoginBonus), new LuaCSFunction(set_canGetLoginBonus)),
            new LuaField("CheckinTimes", new LuaCSFunction(get_CheckinTimes), new LuaCSFunction(set_CheckinTimes)),
            new LuaField("instance", new LuaCSFunction(get_instance), null),
            new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
            new LuaField("Name", new LuaCSFunction(get_Name), null),
        };

        // Registers the methods and fields under the dotted name peldevio.toywar.UserModel with object
        // as the base type. Register must run before any script refers to that name.
        LuaScriptMgr.RegisterLib(L, "peldevio.toywar.UserModel", typeof(peldevio.toywar.UserModel), methods, fields, typeof(object));
    }

    /// <summary>
    /// Raises a Lua error only when the target resolved from slot 1 is null. A table in slot 1
    /// means the script indexed a member the table lacks, so the message says unknown member; any
    /// other type, nil included, gets the nil-index message.
    /// </summary>
    static void CheckTarget(IntPtr L, object target, string member) {
        if (target == null) {
            LuaTypes luaType = LuaDLL.lua_type(L, 1);
            if (luaType == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name " + member);
            } else {
                LuaDLL.luaL_error(L, "attempt to index " + member + " on a nil value");
            }
        }
    }

    /// <summary>
    /// Resolves the user model a field accessor works on from stack slot 1 and checks it through
    /// CheckTarget; the member name is used only for the error text.
    /// </summary>
    static peldevio.toywar.UserModel GetTarget(IntPtr L, string member) {
        peldevio.toywar.UserModel user = (peldevio.toywar.UserModel)LuaScriptMgr.GetLuaObject(L, 1);
        CheckTarget(L, user, member);
        return user;
    }

    /// <summary>
    /// Backs UserModel.New, which has only a zero-argument form. New() pushes one fresh model and
    /// returns 1, while any call with arguments raises an invalid-arguments error. The attribute
    /// lets native Lua code call this static method as a callback.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _Createneo_toywar_UserModel(IntPtr L) {
        int count = LuaDLL.lua_gettop(L);
        if (count == 0) {
            peldevio.toywar.UserModel user = new peldevio.toywar.UserModel();
            LuaScriptMgr.PushObject(L, user);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: peldevio.toywar.UserModel.New");
        return 0;
    }

    /// <summary>
    /// Pushes the cached classType and reports one return value; it reads no arguments.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L) {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// The dictionary is pushed through PushObject, the generic object push, unlike the array
    /// fields further down, which use PushArray.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_heroModelLst(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "heroModelLst");
        LuaScriptMgr.PushObject(L, user.heroModelLst);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_materilLst(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "materilLst");
        LuaScriptMgr.PushObject(L, user.materilLst);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_wingList(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "wingList");
        LuaScriptMgr.PushObject(L, user.wingList);
        return 1;
    }

    /// <summary>
    /// String fields such as currSelectedHero go through the typed Push overload. Every getter
    /// returns 1 for its single pushed value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_currSelectedHero(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "currSelectedHero");
        LuaScriptMgr.Push(L, user.currSelectedHero);
        return 1;
    }

    /// <summary>
    /// idChange has no setter in the field table, so Lua can read it but not assign it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_idChange(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "idChange");
        LuaScriptMgr.PushObject(L, user.idChange);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_name(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "name");
        LuaScriptMgr.Push(L, user.name);
        return 1;
    }

    /// <summary>
    /// Arrays of RPC records are pushed with PushArray rather than PushObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_wings(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "wings");
        LuaScriptMgr.PushArray(L, user.wings);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_materials(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "materials");
        LuaScriptMgr.PushArray(L, user.materials);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_heroes(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "heroes");
        LuaScriptMgr.PushArray(L, user.heroes);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_canGetLoginBonus(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "canGetLoginBonus");
        LuaScriptMgr.Push(L, user.canGetLoginBonus);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CheckinTimes(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "CheckinTimes");
        LuaScriptMgr.Push(L, user.CheckinTimes);
        return 1;
    }

    /// <summary>
    /// Reads the static instance member, so unlike the other getters it does not call GetTarget and
    /// ignores whatever sits in slot 1. It pushes whatever instance currently holds.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_instance(IntPtr L) {
        LuaScriptMgr.PushObject(L, peldevio.toywar.UserModel.instance);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_id(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "id");
        LuaScriptMgr.Push(L, user.id);
        return 1;
    }

    /// <summary>
    /// Name is a separate read-only member from the writable lowercase name above.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Name(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "Name");
        LuaScriptMgr.Push(L, user.Name);
        return 1;
    }

    /// <summary>
    /// Setters take the target from slot 1 and the new value from slot 3; slot 2 is not read. Here
    /// the slot 3 object is fetched as the dictionary type, cast and assigned, and nothing is
    /// returned to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_heroModelLst(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "heroModelLst");
        user.heroModelLst = (Dictionary<string, peldevio.toywar.heroModel>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<string, peldevio.toywar.heroModel>));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_materilLst(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "materilLst");
        user.materilLst = (Dictionary<string, int>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<string, int>));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_wingList(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "wingList");
        user.wingList = (Dictionary<string, peldevio.toywar.wingModel>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<string, peldevio.toywar.wingModel>));
        return 0;
    }

    /// <summary>
    /// String setters read slot 3 with GetString and assign the result directly to the field.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_currSelectedHero(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "currSelectedHero");
        user.currSelectedHero = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_name(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "name");
        user.name = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// GetArrayObject reads slot 3 as an array of the RPC element type, and the assignment replaces
    /// the whole wings field rather than editing the old array.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_wings(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "wings");
        user.wings = LuaScriptMgr.GetArrayObject<net.telnomex.app.rpc.WingNB>(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_materials(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "materials");
        user.materials = LuaScriptMgr.GetArrayObject<net.telnomex.app.rpc.MaterialNB>(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_heroes(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "heroes");
        user.heroes = LuaScriptMgr.GetArrayObject<net.telnomex.app.rpc.HeroNB>(L, 3);
        return 0;
    }

    /// <summary>
    /// Reads slot 3 with GetBoolean and stores the result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_canGetLoginBonus(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "canGetLoginBonus");
        user.canGetLoginBonus = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// The Lua number from slot 3 is cast to int, which truncates toward zero, so 3.9 becomes 3 and
    /// -2.5 becomes -2. Values outside the int range give an unspecified result in an unchecked
    /// context.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_CheckinTimes(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "CheckinTimes");
        user.CheckinTimes = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_id(IntPtr L) {
        peldevio.toywar.UserModel user = GetTarget(L, "id");
        user.id = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Method callbacks count self as an argument, so a colon call user:getmaterial(id) passes 2
    /// values, and CheckArgsCount(L, 2) rejects any other count. Self comes from slot 1 through
    /// GetNetObjectSelf, which takes the type name for its error text, and the material id comes
    /// from slot 2. The int result is pushed back as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getmaterial(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.UserModel user = (peldevio.toywar.UserModel)LuaScriptMgr.GetNetObjectSelf(L, 1, "peldevio.toywar.UserModel");
        string materialId = LuaScriptMgr.GetLuaString(L, 2);
        int count = user.getmaterial(materialId);
        LuaScriptMgr.Push(L, count);
        return 1;
    }

    /// <summary>
    /// Expects self, id and count, so three values. The count is truncated to int as in
    /// set_CheckinTimes, and nothing is pushed back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int setmaterial(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        peldevio.toywar.UserModel user = (peldevio.toywar.UserModel)LuaScriptMgr.GetNetObjectSelf(L, 1, "peldevio.toywar.UserModel");
        string materialId = LuaScriptMgr.GetLuaString(L, 2);
        int count = (int)LuaScriptMgr.GetNumber(L, 3);
        user.setmaterial(materialId, count);
        return 0;
    }

    /// <summary>
    /// Uses the same argument layout as setmaterial, with the number passed as the amount to
    /// addmaterial; it returns nothing to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int addmaterial(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        peldevio.toywar.UserModel user = (peldevio.toywar.UserModel)LuaScriptMgr.GetNetObjectSelf(L, 1, "peldevio.toywar.UserModel");
        string materialId = LuaScriptMgr.GetLuaString(L, 2);
        int amount = (int)LuaScriptMgr.GetNumber(L, 3);
        user.addmaterial(materialId, amount);
        return 0;
    }

    /// <summary>
    /// Looks up a hero model by the string id in slot 2 and pushes whatever getheromodel returns as
    /// a single object value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getheromodel(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.UserModel user = (peldevio.toywar.UserModel)LuaScriptMgr.GetNetObjectSelf(L, 1, "peldevio.toywar.UserModel");
        string heroId = LuaScriptMgr.GetLuaString(L, 2);
        peldevio.toywar.heroModel hero = user.getheromodel(heroId);
        LuaScriptMgr.PushObject(L, hero);
        return 1;
    }

    /// <summary>
    /// Mirrors getheromodel for wing models, keyed by the string in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getWingModel(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.UserModel user = (peldevio.toywar.UserModel)LuaScriptMgr.GetNetObjectSelf(L, 1, "peldevio.toywar.UserModel");
        string wingId = LuaScriptMgr.GetLuaString(L, 2);
        peldevio.toywar.wingModel wing = user.getWingModel(wingId);
        LuaScriptMgr.PushObject(L, wing);
        return 1;
    }

    /// <summary>
    /// The time argument is read as a number and cast to long, which drops any fraction, so 1000.7
    /// becomes 1000. The boolean result is pushed as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int canUserGetLoginBonus(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.UserModel user = (peldevio.toywar.UserModel)LuaScriptMgr.GetNetObjectSelf(L, 1, "peldevio.toywar.UserModel");
        long time = (long)LuaScriptMgr.GetNumber(L, 2);
        bool canGet = user.canUserGetLoginBonus(time);
        LuaScriptMgr.Push(L, canGet);
        return 1;
    }

    /// <summary>
    /// Reads slot 2 as a UserNB RPC record, passes it to merge, and pushes the model that merge
    /// returns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int merge(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.UserModel user = (peldevio.toywar.UserModel)LuaScriptMgr.GetNetObjectSelf(L, 1, "peldevio.toywar.UserModel");
        net.telnomex.app.rpc.UserNB data = (net.telnomex.app.rpc.UserNB)LuaScriptMgr.GetNetObject(L, 2, typeof(net.telnomex.app.rpc.UserNB));
        peldevio.toywar.UserModel merged = user.merge(data);
        LuaScriptMgr.PushObject(L, merged);
        return 1;
    }
}

/// <summary>
/// Exposes peldevio.toywar.heroModel to Lua, with read/write id and isusing and a zero-argument New.
/// </summary>
public class peldevio_toywar_heroModelWrap {
    /// <summary>
    /// Every member the wrapper uses is static, so no instance is needed for registration or the
    /// callbacks.
    /// </summary>
    public peldevio_toywar_heroModelWrap() {
    }

    private static Type classType = typeof(peldevio.toywar.heroModel);

    /// <summary>
    /// Registers New, GetClassType and the two writable fields id and isusing under
    /// peldevio.toywar.heroModel, with object as the base type. As with the user wrapper, this must
    /// run before scripts use that name.
    /// </summary>
    public static void Register(IntPtr L) {
        LuaMethod[] methods = new LuaMethod[] {
            new LuaMethod("New", new LuaCSFunction(_Createneo_toywar_heroModel)),
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
        };

        LuaField[] fields = new LuaField[] {
            new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
            new LuaField("isusing", new LuaCSFunction(get_isusing), new LuaCSFunction(set_isusing)),
        };

        LuaScriptMgr.RegisterLib(L, "peldevio.toywar.heroModel", typeof(peldevio.toywar.heroModel), methods, fields, typeof(object));
    }

    /// <summary>
    /// Resolves the hero model from slot 1 and runs the same null check as CheckTarget, written
    /// inline here: a table in slot 1 gives the unknown-member error, and anything else gives the
    /// nil-index error.
    /// </summary>
    static peldevio.toywar.heroModel GetTarget(IntPtr L, string member) {
        peldevio.toywar.heroModel hero = (peldevio.toywar.heroModel)LuaScriptMgr.GetLuaObject(L, 1);
        if (hero == null) {
            LuaTypes luaType = LuaDLL.lua_type(L, 1);
            if (luaType == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name " + member);
            } else {
                LuaDLL.luaL_error(L, "attempt to index " + member + " on a nil value");
            }
        }
        return hero;
    }

    /// <summary>
    /// Only New() with no arguments constructs a hero model and returns 1; any argument raises an
    /// invalid-arguments error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _Createneo_toywar_heroModel(IntPtr L) {
        int count = LuaDLL.lua_gettop(L);
        if (count == 0) {
            peldevio.toywar.heroModel hero = new peldevio.toywar.heroModel();
            LuaScriptMgr.PushObject(L, hero);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: peldevio.toywar.heroModel.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L) {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_id(IntPtr L) {
        peldevio.toywar.heroModel hero = GetTarget(L, "id");
        LuaScriptMgr.Push(L, hero.id);
        return 1;
    }

    /// <summary>
    /// isusing is a boolean pushed with the typed Push overload as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isusing(IntPtr L) {
        peldevio.toywar.heroModel hero = GetTarget(L, "isusing");
        LuaScriptMgr.Push(L, hero.isusing);
        return 1;
    }

    /// <summary>
    /// The new id comes from slot 3 through GetString, as in the user model's setters.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_id(IntPtr L) {
        peldevio.toywar.heroModel hero = GetTarget(L, "id");
        hero.id = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    /// <summary>
    /// Reads slot 3 with GetBoolean and assigns the result to isusing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_isusing(IntPtr L) {
        peldevio.toywar.heroModel hero = GetTarget(L, "isusing");
        hero.isusing = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }
}
