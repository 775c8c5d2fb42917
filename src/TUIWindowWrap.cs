/*
 * Exposes the TUIWindow component to Lua by registering a method table and a field table of
 * getter/setter callbacks, with MonoBehaviour as the base type. Every field accessor first
 * resolves the object at stack index 1. When that object is null, the accessor raises a Lua error
 * whose text tells a Lua table (unknown member) apart from any other value (indexing nil). Getters
 * push the member's value and return 1, while setters read the new value from index 3 and return
 * 0. Show and Hide accept either a Lua function, which they wrap in a C# callback, or an existing
 * delegate object.
 */
using LuaInterface;

public class TUIWindowWrap
{
    /// <summary>
    /// Type object handed back by GetClassType; the static initializer computes it once.
    /// </summary>
    private static System.Type classType = typeof(TUIWindow);
    public TUIWindowWrap()
    {
    }
    public static void Register(System.IntPtr L)
    {
        // Registering "__eq" makes Lua's == on these values call Lua_Eq.
        LuaMethod[] regs = new LuaMethod[] { new LuaMethod("Show", Show), new LuaMethod("Hide", Hide), new LuaMethod("OpenWindow", OpenWindow), new LuaMethod("CloseWindow", CloseWindow), new LuaMethod("New", _CreateTUIWindow), new LuaMethod("GetClassType", GetClassType), new LuaMethod("__eq", Lua_Eq) };
        // A null setter makes trans, gameObj and IsRefreshReturnSeq read-only from Lua.
        LuaField[] fields = new LuaField[] { new LuaField("luaCtrl", get_luaCtrl, set_luaCtrl), new LuaField("DataCfg", get_DataCfg, set_DataCfg), new LuaField("ShowCfg", get_ShowCfg, set_ShowCfg), new LuaField("trans", get_trans, null), new LuaField("gameObj", get_gameObj, null), new LuaField("IsLocked", get_IsLocked, set_IsLocked), new LuaField("WinName", get_WinName, set_WinName), new LuaField("MinDepth", get_MinDepth, set_MinDepth), new LuaField("IsRefreshReturnSeq", get_IsRefreshReturnSeq, null) };
        LuaScriptMgr.RegisterLib(L, "TUIWindow", typeof(TUIWindow), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateTUIWindow(System.IntPtr L)
    {
        // TUIWindow is registered with MonoBehaviour as its base, and Unity components of that
        // kind cannot be built with new, so New always reports an error.
        LuaDLL.luaL_error(L, "TUIWindow class does not have a constructor function");
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_luaCtrl(System.IntPtr L)
    {
        // Index 1 holds the object being indexed; a null object gives a null TUIWindow after the
        // cast.
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        // If index 1 is a table, the name is reported as an unknown member; otherwise the message
        // says a nil value was indexed. The same check is repeated in every accessor below.
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name luaCtrl");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index luaCtrl on a nil value");
            }
        }
        // Casting to UnityEngine.Object makes overload resolution pick the Push variant for Unity
        // objects. trans and gameObj do the same below.
        LuaScriptMgr.Push(L, (UnityEngine.Object)o.luaCtrl);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_DataCfg(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name DataCfg");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index DataCfg on a nil value");
            }
        }
        // DataCfg goes through PushObject, the general object path, unlike the Unity-typed
        // luaCtrl, trans and gameObj. ShowCfg below does the same.
        LuaScriptMgr.PushObject(L, o.DataCfg);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_ShowCfg(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ShowCfg");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ShowCfg on a nil value");
            }
        }
        LuaScriptMgr.PushObject(L, o.ShowCfg);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_trans(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name trans");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index trans on a nil value");
            }
        }
        LuaScriptMgr.Push(L, (UnityEngine.Object)o.trans);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_gameObj(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name gameObj");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index gameObj on a nil value");
            }
        }
        LuaScriptMgr.Push(L, (UnityEngine.Object)o.gameObj);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_IsLocked(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name IsLocked");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index IsLocked on a nil value");
            }
        }
        LuaScriptMgr.Push(L, o.IsLocked);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_WinName(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name WinName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index WinName on a nil value");
            }
        }
        LuaScriptMgr.Push(L, o.WinName);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_MinDepth(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name MinDepth");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index MinDepth on a nil value");
            }
        }
        LuaScriptMgr.Push(L, o.MinDepth);
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_IsRefreshReturnSeq(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name IsRefreshReturnSeq");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index IsRefreshReturnSeq on a nil value");
            }
        }
        LuaScriptMgr.Push(L, o.IsRefreshReturnSeq);
        // Each getter returns 1 because it pushes exactly one value.
        return 1;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_luaCtrl(System.IntPtr L)
    {
        // Setters repeat the getters' null check before assigning, and they return 0 because an
        // assignment pushes nothing back.
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name luaCtrl");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index luaCtrl on a nil value");
            }
        }
        // The assigned value sits at index 3, after the window and the field name. It is fetched
        // as a LuaBehaviour and cast to that type.
        o.luaCtrl = (LuaBehaviour)LuaScriptMgr.GetUnityObject(L, 3, typeof(LuaBehaviour));
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_DataCfg(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name DataCfg");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index DataCfg on a nil value");
            }
        }
        // WinDataCfg is fetched through GetNetObject, the non-Unity lookup, which matches how the
        // getter pushes it with PushObject.
        o.DataCfg = (WinDataCfg)LuaScriptMgr.GetNetObject(L, 3, typeof(WinDataCfg));
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_ShowCfg(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ShowCfg");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ShowCfg on a nil value");
            }
        }
        o.ShowCfg = (WinShowCfg)LuaScriptMgr.GetNetObject(L, 3, typeof(WinShowCfg));
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_IsLocked(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name IsLocked");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index IsLocked on a nil value");
            }
        }
        o.IsLocked = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_WinName(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name WinName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index WinName on a nil value");
            }
        }
        o.WinName = LuaScriptMgr.GetString(L, 3);
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_MinDepth(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        TUIWindow o = (TUIWindow)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name MinDepth");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index MinDepth on a nil value");
            }
        }
        // The Lua number is truncated toward zero, so 10.8 becomes a MinDepth of 10.
        o.MinDepth = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Show(System.IntPtr L)
    {
        // The two arguments are the window as self and the callback.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // GetUnityObjectSelf is used here instead of GetNetObjectSelf, so self is resolved as a
        // Unity object.
        TUIWindow obj = (TUIWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TUIWindow");
        EventDelegate.Callback arg0 = null;
        LuaTypes funcType2 = LuaDLL.lua_type(L, 2);
        // Any value other than a Lua function is looked up as an existing EventDelegate.Callback
        // object.
        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            arg0 = (EventDelegate.Callback)LuaScriptMgr.GetNetObject(L, 2, typeof(EventDelegate.Callback));
        }
        else
        {
            // A Lua function is held as a LuaFunction and wrapped in a parameterless closure, so
            // Show can invoke it later like any C# callback. Any values the Lua function returns
            // are discarded.
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            arg0 = () =>
            {
                func.Call();
            };
        }
        obj.Show(arg0);
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Hide(System.IntPtr L)
    {
        // Hide takes its callback argument exactly as Show does, either a Lua function to wrap or
        // an existing delegate.
        LuaScriptMgr.CheckArgsCount(L, 2);
        TUIWindow obj = (TUIWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TUIWindow");
        EventDelegate.Callback arg0 = null;
        LuaTypes funcType2 = LuaDLL.lua_type(L, 2);
        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            arg0 = (EventDelegate.Callback)LuaScriptMgr.GetNetObject(L, 2, typeof(EventDelegate.Callback));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            arg0 = () =>
            {
                func.Call();
            };
        }
        obj.Hide(arg0);
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int OpenWindow(System.IntPtr L)
    {
        // OpenWindow takes no arguments beyond self.
        LuaScriptMgr.CheckArgsCount(L, 1);
        TUIWindow obj = (TUIWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TUIWindow");
        obj.OpenWindow();
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int CloseWindow(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        TUIWindow obj = (TUIWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "TUIWindow");
        // The Lua value at index 2 is read as a boolean and passed straight to CloseWindow.
        bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.CloseWindow(arg0);
        return 0;
    }
    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Lua_Eq(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The `as` cast turns any value that is not a Unity object into null, so comparing two
        // such values yields true.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Unity's overloaded == on UnityEngine.Object treats a destroyed object as equal to null.
        // A destroyed window therefore compares equal to a value that is not a Unity object.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
