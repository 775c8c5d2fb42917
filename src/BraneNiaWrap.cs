/*
 * Exposes a Unity MonoBehaviour SDK component to Lua scripts. Register builds two tables, callable
 * methods and readable or writable fields, and installs them under the Lua name BraneNia, so
 * scripts can use that table only after Register has run on their Lua state. Instance methods are
 * called with Lua colon syntax, which puts the object in stack slot 1 and the real arguments after
 * it. Field getters and setters resolve that object first, then read or write one member. Setters
 * for the callback fields wrap a Lua function in a C# delegate, so later C# events call back into
 * Lua.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// This is the Lua binding for BraneNia. Each static entry point reads its arguments off the Lua
/// stack, calls the C# member and returns how many results it pushed.
/// </summary>
public class BraneNiaWrap
{
    /// <summary>
    /// Holds no state: every entry point is static and works only on the Lua stack it is handed.
    /// </summary>
    public BraneNiaWrap() { }
    /// <summary>
    /// Cached once and pushed by GetClassType, so scripts get the Type object without a lookup each
    /// call.
    /// </summary>
    static Type classType = typeof(BraneNia);
    /// <summary>
    /// L is the native Lua state pointer; every function below reads and writes that state's stack.
    /// </summary>
    public static void Register(System.IntPtr L)
    {
        // Each entry pairs the name a script calls with the static function that handles it. "New"
        // maps to the constructor stub, and "__eq" is the Lua equality metamethod, which sends ==
        // comparisons to Lua_Eq.
        LuaMethod[] m = new LuaMethod[]
        {
            new LuaMethod("SetDebugMode", SetDebugMode),
            new LuaMethod("SetConfigUrl", SetConfigUrl),
            new LuaMethod("Init", Init),
            new LuaMethod("HasLogined", HasLogined),
            new LuaMethod("GetLoginType", GetLoginType),
            new LuaMethod("GetAccountID", GetAccountID),
            new LuaMethod("GetToken", GetToken),
            new LuaMethod("GetNickName", GetNickName),
            new LuaMethod("Login", Login),
            new LuaMethod("AutoLogin", AutoLogin),
            new LuaMethod("Logout", Logout),
            new LuaMethod("BindLogin", BindLogin),
            new LuaMethod("Pay", Pay),
            new LuaMethod("Share", Share),
            new LuaMethod("OnInitSuccess", OnInitSuccess),
            new LuaMethod("OnInitFail", OnInitFail),
            new LuaMethod("OnInitFailInternal", OnInitFailInternal),
            new LuaMethod("VerifyLoginToken", VerifyLoginToken),
            new LuaMethod("OnLoginFail", OnLoginFail),
            new LuaMethod("OnPaySuccess", OnPaySuccess),
            new LuaMethod("OnPayFail", OnPayFail),
            new LuaMethod("OnLoginFailInternal", OnLoginFailInternal),
            new LuaMethod("GetRequest", GetRequest),
            new LuaMethod("JsonSerialize", JsonSerialize),
            new LuaMethod("New", _CreateBraneNia),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // Each field has a getter and an optional setter. The ERROR_ constants and Instance have a
        // null setter, so only the remaining nine fields accept assignment from Lua.
        LuaField[] f = new LuaField[]
        {
            new LuaField("ERROR_NONE", get_ERROR_NONE, null),
            new LuaField("ERROR_CANCEL", get_ERROR_CANCEL, null),
            new LuaField("ERROR_UNKNOWN", get_ERROR_UNKNOWN, null),
            new LuaField("ERROR_NETWORK", get_ERROR_NETWORK, null),
            new LuaField("ERROR_HTTP", get_ERROR_HTTP, null),
            new LuaField("ERROR_JSON", get_ERROR_JSON, null),
            new LuaField("ERROR_PROTOCOL", get_ERROR_PROTOCOL, null),
            new LuaField("ERROR_STATUS", get_ERROR_STATUS, null),
            new LuaField("enableLog", get_enableLog, set_enableLog),
            new LuaField("onInitSuccess", get_onInitSuccess, set_onInitSuccess),
            new LuaField("onInitFail", get_onInitFail, set_onInitFail),
            new LuaField("onLoginSuccess", get_onLoginSuccess, set_onLoginSuccess),
            new LuaField("onLoginFail", get_onLoginFail, set_onLoginFail),
            new LuaField("onPaySuccess", get_onPaySuccess, set_onPaySuccess),
            new LuaField("onPayFail", get_onPayFail, set_onPayFail),
            new LuaField("sdkLoginType", get_sdkLoginType, set_sdkLoginType),
            new LuaField("Instance", get_Instance, null),
        };

        // The methods and fields go onto the "BraneNia" Lua table, and members not listed here
        // resolve through the registered MonoBehaviour base.
        LuaScriptMgr.RegisterLib(L, "BraneNia", typeof(BraneNia), m, f, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateBraneNia(IntPtr L)
    {
        // BraneNia is registered with MonoBehaviour as its base and is never constructed from Lua.
        // Scripts reach it through the Instance field, so BraneNia.New always raises an error.
        LuaDLL.luaL_error(L, "BraneNia class does not have a constructor function");
        // Never reached because luaL_error does not return; it exists only because the signature
        // needs an int.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // One value pushed, so the result count is 1.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ERROR_NONE(IntPtr L)
    {
        // The constants are static, so these getters ignore the stack contents and skip the
        // instance check that the field getters below need.
        LuaScriptMgr.Push(L, BraneNia.ERROR_NONE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ERROR_CANCEL(IntPtr L)
    {
        LuaScriptMgr.Push(L, BraneNia.ERROR_CANCEL);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ERROR_UNKNOWN(IntPtr L)
    {
        LuaScriptMgr.Push(L, BraneNia.ERROR_UNKNOWN);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ERROR_NETWORK(IntPtr L)
    {
        LuaScriptMgr.Push(L, BraneNia.ERROR_NETWORK);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ERROR_HTTP(IntPtr L)
    {
        LuaScriptMgr.Push(L, BraneNia.ERROR_HTTP);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ERROR_JSON(IntPtr L)
    {
        LuaScriptMgr.Push(L, BraneNia.ERROR_JSON);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ERROR_PROTOCOL(IntPtr L)
    {
        LuaScriptMgr.Push(L, BraneNia.ERROR_PROTOCOL);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ERROR_STATUS(IntPtr L)
    {
        // Last of the eight error-code getters; all eight push one value and return 1.
        LuaScriptMgr.Push(L, BraneNia.ERROR_STATUS);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_enableLog(IntPtr L)
    {
        // For an indexed field, Lua passes the indexed value in slot 1. A non-null object of some
        // other type fails the explicit cast on the next line with InvalidCastException before the
        // null check is reached.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        // A nil instance means the caller indexed something other than a BraneNia. If slot 1 is a
        // table, the lookup hit the class table rather than an instance, so the error names an
        // unknown member. Anything else is reported as indexing nil. luaL_error raises a Lua error
        // and does not return, so the dereference further down only runs with a non-null obj.
        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name enableLog");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index enableLog on a nil value");
            }
        }

        // Pushes the current bool as the single result.
        LuaScriptMgr.Push(L, obj.enableLog);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onInitSuccess(IntPtr L)
    {
        // Resolves the target in the same way as get_enableLog; only the member read and the error
        // text differ.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onInitSuccess");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onInitSuccess on a nil value");
            }
        }

        // When a Lua function was assigned, the stored value is the C# wrapper built in
        // set_onInitSuccess, so reading the field back returns that delegate, not the original Lua
        // function.
        LuaScriptMgr.Push(L, obj.onInitSuccess);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onInitFail(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onInitFail");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onInitFail on a nil value");
            }
        }

        // Returns the stored Action<int, string>, which set_onInitFail may have built around a Lua
        // function.
        LuaScriptMgr.Push(L, obj.onInitFail);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onLoginSuccess(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onLoginSuccess");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onLoginSuccess on a nil value");
            }
        }

        // The delegate pushed here takes three strings, matching the wrapper built in
        // set_onLoginSuccess.
        LuaScriptMgr.Push(L, obj.onLoginSuccess);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onLoginFail(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onLoginFail");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onLoginFail on a nil value");
            }
        }

        // onLoginFail shares the (int, string) delegate shape with onInitFail and onPayFail.
        LuaScriptMgr.Push(L, obj.onLoginFail);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onPaySuccess(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPaySuccess");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPaySuccess on a nil value");
            }
        }

        // Pushes the two-string delegate set by set_onPaySuccess or assigned from C#.
        LuaScriptMgr.Push(L, obj.onPaySuccess);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onPayFail(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPayFail");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPayFail on a nil value");
            }
        }

        // Returns whatever delegate set_onPayFail last stored.
        LuaScriptMgr.Push(L, obj.onPayFail);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_sdkLoginType(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name sdkLoginType");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index sdkLoginType on a nil value");
            }
        }

        // The value is the SDKLoginType enum; set_sdkLoginType reads the same type back from Lua.
        LuaScriptMgr.Push(L, obj.sdkLoginType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Instance(IntPtr L)
    {
        // A static read with no self argument. Scripts use the pushed object as self for the colon
        // calls below.
        LuaScriptMgr.Push(L, BraneNia.Instance);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_enableLog(IntPtr L)
    {
        // A field assignment reaches this setter with the object in slot 1, the field name in slot
        // 2 and the new value in slot 3.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name enableLog");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index enableLog on a nil value");
            }
        }

        // Reads the assigned value from slot 3, not slot 2, because slot 2 holds the key.
        obj.enableLog = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onInitSuccess(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onInitSuccess");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onInitSuccess on a nil value");
            }
        }

        // The value's Lua type decides the conversion: a Lua function gets wrapped, and anything
        // else is converted as a .NET object.
        LuaTypes funcType = LuaDLL.lua_type(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            // Handles a value that is not a Lua function, such as a delegate created on the C#
            // side, by converting it directly to Action<string>.
            obj.onInitSuccess = (System.Action<System.String>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<System.String>));
        }
        else
        {
            // Keeps a handle to the Lua function so the closure below can call it after this
            // setter has returned.
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The closure captures both func and the state pointer L, so each later invocation
            // pushes its argument onto that same state.
            obj.onInitSuccess = (System.String param0) =>
            {
                // The argument must be pushed between BeginPCall and PCall, and EndPCall gets the
                // same top that BeginPCall returned so the two calls stay paired.
                int top = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                // The 1 is the number of arguments just pushed; adding or removing a push without
                // changing it would misalign the call.
                func.PCall(top, 1);
                func.EndPCall(top);
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onInitFail(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onInitFail");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onInitFail on a nil value");
            }
        }

        // The same branch as set_onInitSuccess, but for a two-parameter delegate.
        LuaTypes funcType = LuaDLL.lua_type(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            obj.onInitFail = (System.Action<System.Int32, System.String>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<System.Int32, System.String>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // Push order sets parameter order in Lua: the int arrives as the first argument and
            // the string as the second.
            obj.onInitFail = (System.Int32 param0, System.String param1) =>
            {
                int top = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                LuaScriptMgr.Push(L, param1);
                // Two pushes above, so the argument count is 2.
                func.PCall(top, 2);
                func.EndPCall(top);
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onLoginSuccess(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onLoginSuccess");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onLoginSuccess on a nil value");
            }
        }

        // Chooses between wrapping a Lua function and converting a .NET delegate of three strings.
        LuaTypes funcType = LuaDLL.lua_type(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            obj.onLoginSuccess = (System.Action<System.String, System.String, System.String>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<System.String, System.String, System.String>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The three strings reach the Lua function as three parameters in order param0,
            // param1, param2.
            obj.onLoginSuccess = (System.String param0, System.String param1, System.String param2) =>
            {
                int top = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                LuaScriptMgr.Push(L, param1);
                LuaScriptMgr.Push(L, param2);
                // The count 3 must match the three pushes above.
                func.PCall(top, 3);
                func.EndPCall(top);
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onLoginFail(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onLoginFail");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onLoginFail on a nil value");
            }
        }

        // Same (int, string) handling as set_onInitFail, applied to onLoginFail.
        LuaTypes funcType = LuaDLL.lua_type(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            obj.onLoginFail = (System.Action<System.Int32, System.String>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<System.Int32, System.String>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // Each invocation pushes the int code and then the message before calling the captured
            // Lua function.
            obj.onLoginFail = (System.Int32 param0, System.String param1) =>
            {
                int top = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                LuaScriptMgr.Push(L, param1);
                func.PCall(top, 2);
                func.EndPCall(top);
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onPaySuccess(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPaySuccess");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPaySuccess on a nil value");
            }
        }

        // onPaySuccess carries two strings, unlike the (int, string) failure callbacks.
        LuaTypes funcType = LuaDLL.lua_type(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            obj.onPaySuccess = (System.Action<System.String, System.String>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<System.String, System.String>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // Both strings are pushed in parameter order, then the function is called with 2
            // arguments.
            obj.onPaySuccess = (System.String param0, System.String param1) =>
            {
                int top = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                LuaScriptMgr.Push(L, param1);
                func.PCall(top, 2);
                func.EndPCall(top);
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onPayFail(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPayFail");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPayFail on a nil value");
            }
        }

        // Same two-way conversion as the other failure callbacks.
        LuaTypes funcType = LuaDLL.lua_type(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            obj.onPayFail = (System.Action<System.Int32, System.String>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<System.Int32, System.String>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The int is pushed first, so a Lua handler receives (code, message).
            obj.onPayFail = (System.Int32 param0, System.String param1) =>
            {
                int top = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                LuaScriptMgr.Push(L, param1);
                func.PCall(top, 2);
                func.EndPCall(top);
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_sdkLoginType(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BraneNia obj = (BraneNia)o;

        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name sdkLoginType");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index sdkLoginType on a nil value");
            }
        }

        // The value is converted as a .NET object and unboxed to the enum. If the conversion
        // yields null, the unboxing throws NullReferenceException.
        obj.sdkLoginType = (SDKLoginType)LuaScriptMgr.GetNetObject(L, 3, typeof(SDKLoginType));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetDebugMode(IntPtr L)
    {
        // The count includes self: 2 means self plus one bool.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Resolves slot 1 as the BraneNia instance that receives the call.
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.SetDebugMode(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetConfigUrl(IntPtr L)
    {
        // Self plus one string, read from slot 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.SetConfigUrl(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Init(IntPtr L)
    {
        // 4 = self + two strings + one bool, read from slots 2, 3 and 4 in parameter order.
        LuaScriptMgr.CheckArgsCount(L, 4);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
        System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 4);
        obj.Init(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int HasLogined(IntPtr L)
    {
        // Self plus one string. The bool result is pushed back, so the function returns 1.
        LuaScriptMgr.CheckArgsCount(L, 2);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        System.Boolean o = obj.HasLogined(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLoginType(IntPtr L)
    {
        // These getters take only self, so the count is 1. The returned string becomes the single
        // Lua result.
        LuaScriptMgr.CheckArgsCount(L, 1);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String o = obj.GetLoginType();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetAccountID(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String o = obj.GetAccountID();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetToken(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String o = obj.GetToken();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetNickName(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String o = obj.GetNickName();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Login(IntPtr L)
    {
        // Login has two C# overloads, so the argument count is taken from the stack rather than
        // enforced with CheckArgsCount. The count includes self.
        int count = LuaDLL.lua_gettop(L);

        // Checked before the string overload: a value in slot 2 that passes as SDKLoginType takes
        // this branch, and only otherwise is it tried as a string.
        if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BraneNia), typeof(SDKLoginType)))
        {
            BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
            SDKLoginType arg0 = (SDKLoginType)LuaScriptMgr.GetLuaObject(L, 2);
            obj.Login(arg0);
            return 0;
        }
        else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BraneNia), typeof(System.String)))
        {
            // Reached only when slot 2 passes the string type check.
            BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
            System.String arg0 = LuaScriptMgr.GetString(L, 2);
            obj.Login(arg0);
            return 0;
        }

        // Any count other than 2, or a slot-2 value that matches neither overload, ends here with
        // a Lua error.
        LuaDLL.luaL_error(L, "invalid arguments to method: BraneNia.Login");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AutoLogin(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        // Takes only self and returns the string from AutoLogin as one result.
        System.String o = obj.AutoLogin();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Logout(IntPtr L)
    {
        // Self plus one string, which is passed to Logout.
        LuaScriptMgr.CheckArgsCount(L, 2);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.Logout(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int BindLogin(IntPtr L)
    {
        // Self plus one string, which is passed to BindLogin.
        LuaScriptMgr.CheckArgsCount(L, 2);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.BindLogin(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Pay(IntPtr L)
    {
        // 7 = self + six strings. Slots 2 through 7 map in order to the six Pay parameters.
        LuaScriptMgr.CheckArgsCount(L, 7);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
        System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
        System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
        System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
        System.String arg5 = LuaScriptMgr.GetLuaString(L, 7);
        obj.Pay(arg0, arg1, arg2, arg3, arg4, arg5);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Share(IntPtr L)
    {
        // 6 = self + five strings, read from slots 2 through 6 in order.
        LuaScriptMgr.CheckArgsCount(L, 6);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
        System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
        System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
        System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
        obj.Share(arg0, arg1, arg2, arg3, arg4);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnInitSuccess(IntPtr L)
    {
        // These On... entries let Lua invoke the component's handlers directly, each with self
        // plus one string.
        LuaScriptMgr.CheckArgsCount(L, 2);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnInitSuccess(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnInitFail(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnInitFail(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnInitFailInternal(IntPtr L)
    {
        // Self, a number and a string, so the count is 3.
        LuaScriptMgr.CheckArgsCount(L, 3);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        // GetNumber returns a Lua number, and the cast to Int32 truncates toward zero: 3.9 becomes
        // 3 and -3.9 becomes -3.
        System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
        System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.OnInitFailInternal(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int VerifyLoginToken(IntPtr L)
    {
        // Self plus one string, passed to VerifyLoginToken.
        LuaScriptMgr.CheckArgsCount(L, 2);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.VerifyLoginToken(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnLoginFail(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnLoginFail(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnPaySuccess(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnPaySuccess(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnPayFail(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnPayFail(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnLoginFailInternal(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        // Same truncating conversion as OnInitFailInternal: 2.5 becomes 2.
        System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
        System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.OnLoginFailInternal(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetRequest(IntPtr L)
    {
        // 4 = self + two strings + a Dictionary<string, string>. The dictionary is read as a .NET
        // object, not built from a Lua table here.
        LuaScriptMgr.CheckArgsCount(L, 4);
        BraneNia obj = (BraneNia)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BraneNia");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
        System.Collections.Generic.Dictionary<System.String, System.String> arg2 = (System.Collections.Generic.Dictionary<System.String, System.String>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.Dictionary<System.String, System.String>));
        UnityEngine.Networking.UnityWebRequest o = obj.GetRequest(arg0, arg1, arg2);
        // The UnityWebRequest returned by GetRequest is pushed with PushObject instead of the
        // typed Push overloads used for strings and bools.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int JsonSerialize(IntPtr L)
    {
        // JsonSerialize is static, so there is no self: the single argument is the dictionary in
        // slot 1, and scripts call it with dot syntax.
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.IDictionary arg0 = (System.Collections.IDictionary)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.IDictionary));
        System.String o = BraneNia.JsonSerialize(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Both operands are cast with as, so a value that is not a UnityEngine.Object enters the
        // comparison as null.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Uses UnityEngine.Object's == operator, which treats a destroyed object as equal to null.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
