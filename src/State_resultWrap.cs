/*
 * Exposes State_result to Lua by registering a library table of static callbacks. Each callback
 * follows the Lua C-function convention: it reads arguments from the Lua stack, calls the matching
 * State_result member, pushes any result and returns how many values it pushed. Instance methods
 * expect the State_result as argument 1, so Lua calls them with colon syntax, and argument counts
 * include that self value. Register must run against a Lua state before scripts can reach
 * State_result, and the static Instance is shared through a getter/setter pair.
 */
using LuaInterface;

public class State_resultWrap
{
    /// <summary>
    /// Type object handed back by GetClassType; the static initializer computes it once.
    /// </summary>
    private static System.Type classType = typeof(State_result);
    public State_resultWrap()
    {
    }
    public static void Register(System.IntPtr L)
    {
        // Each string is the key Lua scripts use; "New" maps to the constructor callback rather
        // than to a State_result member.
        LuaMethod[] regs = new LuaMethod[] { new LuaMethod("S2CList", S2CList), new LuaMethod("GetPlayerList", GetPlayerList), new LuaMethod("GetSelfUID", GetSelfUID), new LuaMethod("RankCount", RankCount), new LuaMethod("SelfCount", SelfCount), new LuaMethod("OnEnter", OnEnter), new LuaMethod("OnExit", OnExit), new LuaMethod("OnUpdate", OnUpdate), new LuaMethod("HaveCrown", HaveCrown), new LuaMethod("New", _CreateState_result), new LuaMethod("GetClassType", GetClassType) };
        // Instance is the only exposed field, and it has both a getter and a setter.
        LuaField[] fields = new LuaField[] { new LuaField("Instance", get_Instance, set_Instance) };
        LuaScriptMgr.RegisterLib(L, "State_result", typeof(State_result), regs, fields, typeof(StateBase));
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateState_result(System.IntPtr L)
    {
        // lua_gettop gives the number of arguments passed. Only New() with none is accepted, so
        // for example State_result.New(1) reaches the error branch.
        int count = LuaDLL.lua_gettop(L);
        if (count == 0)
        {
            State_result toRet = new State_result();
            LuaScriptMgr.PushObject(L, toRet);
            // Returns 1 because exactly one value, the new object, was pushed.
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: State_result.New");
        }
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Instance(System.IntPtr L)
    {
        LuaScriptMgr.PushObject(L, State_result.Instance);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_Instance(System.IntPtr L)
    {
        // The value being assigned is read from stack index 3, after the table and the field name
        // of the assignment; returning 0 pushes nothing back.
        State_result.Instance = (State_result)LuaScriptMgr.GetNetObject(L, 3, typeof(State_result));
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int S2CList(System.IntPtr L)
    {
        // The count of 1 is only self, so this and the other one-argument calls take no extra
        // arguments from Lua.
        LuaScriptMgr.CheckArgsCount(L, 1);
        State_result obj = (State_result)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_result");
        obj.S2CList();
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetPlayerList(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        State_result obj = (State_result)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_result");
        System.Collections.Generic.List<PlayerResult> o = obj.GetPlayerList();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetSelfUID(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        State_result obj = (State_result)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_result");
        int o = obj.GetSelfUID();
        LuaScriptMgr.Push(L, o);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int RankCount(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        State_result obj = (State_result)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_result");
        obj.RankCount();
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SelfCount(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        State_result obj = (State_result)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_result");
        // Lua numbers are doubles, and the cast truncates toward zero, so 3.9 becomes 3 and -1.5
        // becomes -1.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.SelfCount(arg0);
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int OnEnter(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        State_result obj = (State_result)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_result");
        obj.OnEnter();
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int OnExit(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        State_result obj = (State_result)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_result");
        obj.OnExit();
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int OnUpdate(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        State_result obj = (State_result)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_result");
        // The same truncation applies to long, for example 16.7 becomes 16.
        long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
        obj.OnUpdate(arg0);
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int HaveCrown(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        State_result obj = (State_result)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_result");
        // The result is pushed as a Lua boolean and reported as one return value.
        bool o = obj.HaveCrown();
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
