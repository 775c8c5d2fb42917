// Stand-in for uLua: LuaScriptMgr value side (C# values to/from the Lua stack; objects as userdata handles).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using LuaInterface;
using UnityEngine;
using Lua = KeraLua.Lua;
using LuaRegistry = KeraLua.LuaRegistry;
using LuaType = KeraLua.LuaType;

public partial class LuaScriptMgr
{
    readonly Dictionary<int, object> objects = new Dictionary<int, object>();
    readonly Dictionary<object, int> handles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
    int nextHandle;
    int cacheRef;

    public static void Push(IntPtr L, object o)
    {
        Lua lua = Lua.FromIntPtr(L);
        switch (o)
        {
            case null:
                lua.PushNil();
                break;
            case bool b:
                lua.PushBoolean(b);
                break;
            case string s:
                lua.PushString(s);
                break;
            case Enum e:
                lua.PushInteger(Convert.ToInt64(e));
                break;
            case LuaFunction f:
                f.PushSelf(lua);
                break;
            case float or double or decimal:
                lua.PushNumber(Convert.ToDouble(o));
                break;
            case sbyte or byte or short or ushort or int or uint or long or ulong or char:
                lua.PushInteger(o is ulong u ? unchecked((long)u) : Convert.ToInt64(o));
                break;
            default:
                PushUserData(lua, o);
                break;
        }
    }

    public static void PushObject(IntPtr L, object o)
    {
        Push(L, o);
    }

    public static void PushValue(IntPtr L, object o)
    {
        Push(L, o);
    }

    public static void PushVarObject(IntPtr L, object o)
    {
        Push(L, o);
    }

    // An array as a Lua sequence (1-based).
    public static void PushArray(IntPtr L, Array array)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (array == null)
        {
            lua.PushNil();
            return;
        }
        lua.CreateTable(array.Length, 0);
        for (int i = 0; i < array.Length; i++)
        {
            Push(L, array.GetValue(i));
            lua.RawSetInteger(-2, i + 1);
        }
    }

    // The same reference object always gets the same userdata while Lua holds it.
    static void PushUserData(Lua lua, object o)
    {
        if (o is UnityEngine.Object u && u == null)
        {
            lua.PushNil();
            return;
        }
        LuaScriptMgr mgr = Of(lua.Handle);
        bool byReference = !o.GetType().IsValueType;
        if (byReference && mgr.handles.TryGetValue(o, out int known))
        {
            lua.RawGetInteger(LuaRegistry.Index, mgr.cacheRef);
            lua.RawGetInteger(-1, known);
            lua.Remove(-2);
            if (!lua.IsNil(-1))
                return;
            lua.Pop(1);
        }
        int handle = ++mgr.nextHandle;
        mgr.objects[handle] = o;
        Marshal.WriteInt32(lua.NewUserData(sizeof(int)), handle);
        lua.RawGetInteger(LuaRegistry.Index, mgr.MetatableFor(o.GetType()));
        lua.SetMetaTable(-2);
        if (byReference)
        {
            mgr.handles[o] = handle;
            lua.RawGetInteger(LuaRegistry.Index, mgr.cacheRef);
            lua.PushCopy(-2);
            lua.RawSetInteger(-2, handle);
            lua.Pop(1);
        }
    }

    // The C# object behind a userdata handle, or null.
    static object ToObject(Lua lua, int index)
    {
        if (lua.Type(index) != LuaType.UserData || lua.GetMetaField(index, "__cs") == LuaType.Nil)
            return null;
        lua.Pop(1);
        Of(lua.Handle).objects.TryGetValue(Marshal.ReadInt32(lua.ToUserData(index)), out object o);
        return o;
    }

    static string ToStr(Lua lua, int index)
    {
        if (lua.Type(index) != LuaType.Number)
            return lua.ToString(index, false);
        lua.PushCopy(index);
        string s = lua.ToString(-1, false);
        lua.Pop(1);
        return s;
    }

    // A Lua number as int when integral and in range, else long, else double.
    static object NumberObject(Lua lua, int index)
    {
        if (lua.IsInteger(index))
        {
            long l = lua.ToInteger(index);
            return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
        }
        double d = lua.ToNumber(index);
        return d == Math.Floor(d) && d >= int.MinValue && d <= int.MaxValue ? (object)(int)d : d;
    }

    // A Lua number as type t: enums, primitive numbers, or a type with a conversion from a number.
    static object ConvertNumber(Lua lua, int index, Type t)
    {
        object n = NumberObject(lua, index);
        t = Nullable.GetUnderlyingType(t) ?? t;
        if (t == typeof(object) || t.IsInstanceOfType(n))
            return n;
        double d = lua.ToNumber(index);
        long l = lua.IsInteger(index) ? lua.ToInteger(index) : (long)d;
        if (t.IsEnum)
            return Enum.ToObject(t, l);
        if (t == typeof(float) || t == typeof(double) || t == typeof(decimal))
            return Convert.ChangeType(d, t);
        if (t.IsPrimitive)
            return Convert.ChangeType(l, t);
        if (t == typeof(string))
            return ToStr(lua, index);
        foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Static))
        {
            if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == t && m.GetParameters().Length == 1)
            {
                Type p = m.GetParameters()[0].ParameterType;
                if (p == typeof(double) || p == typeof(float) || p == typeof(long) || p == typeof(int))
                    return m.Invoke(null, new[] { p == typeof(double) || p == typeof(float) ? Convert.ChangeType(d, p) : Convert.ChangeType(l, p) });
            }
        }
        return n;
    }

    public static object GetLuaObject(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        switch (lua.Type(index))
        {
            case LuaType.Boolean:
                return lua.ToBoolean(index);
            case LuaType.Number:
                return NumberObject(lua, index);
            case LuaType.String:
                return lua.ToString(index, false);
            case LuaType.UserData:
                return ToObject(lua, index);
            case LuaType.Function:
                return new LuaFunction(L, index);
            default:
                return null;
        }
    }

    public static object GetVarObject(IntPtr L, int index)
    {
        return GetLuaObject(L, index);
    }

    // The value at index as type t (numbers converted, Lua functions made into delegates by the
    // project's DelegateFactory, tables into arrays or vectors).
    public static object GetNetObject(IntPtr L, int index, Type t)
    {
        Lua lua = Lua.FromIntPtr(L);
        switch (lua.Type(index))
        {
            case LuaType.Number:
                return ConvertNumber(lua, index, t);
            case LuaType.Function:
                LuaFunction f = new LuaFunction(L, index);
                return typeof(Delegate).IsAssignableFrom(t) ? CreateDelegate(t, f) : f;
            case LuaType.Table:
                if (t == typeof(Vector3))
                    return GetVector3(L, index);
                if (t == typeof(Vector2))
                    return GetVector2(L, index);
                if (t == typeof(Color))
                    return GetColor(L, index);
                if (t.IsArray)
                    return TableToArray(lua, index, t.GetElementType());
                return null;
            default:
                return GetLuaObject(L, index);
        }
    }

    static MethodInfo delegateFactory;

    static Delegate CreateDelegate(Type t, LuaFunction f)
    {
        delegateFactory ??= ProjectMethod("DelegateFactory", "CreateDelegate", typeof(Type), typeof(LuaFunction));
        if (delegateFactory == null)
            throw new LuaException("no DelegateFactory to make a " + t.Name + " from a Lua function");
        return (Delegate)delegateFactory.Invoke(null, new object[] { t, f });
    }

    static Array TableToArray(Lua lua, int index, Type element)
    {
        index = lua.AbsIndex(index);
        int n = lua.RawLen(index);
        Array array = Array.CreateInstance(element, n);
        for (int i = 0; i < n; i++)
        {
            lua.RawGetInteger(index, i + 1);
            array.SetValue(GetNetObject(lua.Handle, -1, element), i);
            lua.Pop(1);
        }
        return array;
    }

    public static object GetNetObjectSelf(IntPtr L, int index, string typeName)
    {
        object o = ToObject(Lua.FromIntPtr(L), index);
        if (o == null)
            throw new LuaException("expected a " + typeName + " as self (use ':' to call a method)");
        return o;
    }

    public static object GetUnityObjectSelf(IntPtr L, int index, string typeName)
    {
        object o = GetNetObjectSelf(L, index, typeName);
        if (o is UnityEngine.Object u && u == null)
            throw new LuaException(typeName + " has been destroyed");
        return o;
    }

    public static object GetUnityObject(IntPtr L, int index, Type t)
    {
        object o = GetNetObject(L, index, t);
        return o is UnityEngine.Object u && u == null ? null : o;
    }

    public static Type GetTypeObject(IntPtr L, int index)
    {
        return ToObject(Lua.FromIntPtr(L), index) as Type;
    }

    public static T[] GetArrayObject<T>(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        switch (lua.Type(index))
        {
            case LuaType.Nil:
            case LuaType.None:
                return null;
            case LuaType.Table:
                return (T[])TableToArray(lua, index, typeof(T));
        }
        if (ToObject(lua, index) is T[] array)
            return array;
        throw new LuaException("expected an array of " + typeof(T).Name + ", got " + lua.TypeName(index));
    }

    // Also takes a Lua string as its bytes for a byte array.
    public static T[] GetArrayNumber<T>(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (typeof(T) == typeof(byte) && lua.Type(index) == LuaType.String)
            return (T[])(object)lua.ToBuffer(index, false);
        return GetArrayObject<T>(L, index);
    }

    public static string[] GetArrayString(IntPtr L, int index)
    {
        return GetArrayObject<string>(L, index);
    }

    public static string[] GetParamsString(IntPtr L, int stackPos, int count)
    {
        string[] values = new string[Math.Max(0, count)];
        for (int i = 0; i < values.Length; i++)
            values[i] = GetString(L, stackPos + i);
        return values;
    }

    public static string GetLuaString(IntPtr L, int index)
    {
        return GetString(L, index);
    }

    public static string GetString(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        switch (lua.Type(index))
        {
            case LuaType.Nil:
            case LuaType.None:
                return null;
            case LuaType.String:
            case LuaType.Number:
                return ToStr(lua, index);
            case LuaType.UserData:
                return ToObject(lua, index)?.ToString();
        }
        throw new LuaException("expected a string at argument " + index + ", got " + lua.TypeName(index));
    }

    public static double GetNumber(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        double? d = lua.ToNumberX(index);
        if (d == null)
            throw new LuaException("expected a number at argument " + index + ", got " + lua.TypeName(index));
        return d.Value;
    }

    public static bool GetBoolean(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (lua.Type(index) != LuaType.Boolean)
            throw new LuaException("expected a boolean at argument " + index + ", got " + lua.TypeName(index));
        return lua.ToBoolean(index);
    }

    public static LuaFunction GetLuaFunction(IntPtr L, int index)
    {
        Lua lua = Lua.FromIntPtr(L);
        switch (lua.Type(index))
        {
            case LuaType.Function:
                return new LuaFunction(L, index);
            case LuaType.Nil:
            case LuaType.None:
                return null;
        }
        throw new LuaException("expected a function at argument " + index + ", got " + lua.TypeName(index));
    }

    public static LuaFunction ToLuaFunction(IntPtr L, int index)
    {
        return GetLuaFunction(L, index);
    }

    // A field of a Lua table as a float (missing: fallback).
    static float TableNumber(Lua lua, int index, string key, float fallback)
    {
        lua.PushString(key);
        float v = lua.RawGet(index) == LuaType.Number ? (float)lua.ToNumber(-1) : fallback;
        lua.Pop(1);
        return v;
    }

    public static Vector3 GetVector3(IntPtr L, int index)
    {
        return GetStruct(L, index, (lua, i) => new Vector3(TableNumber(lua, i, "x", 0), TableNumber(lua, i, "y", 0), TableNumber(lua, i, "z", 0)));
    }

    public static Vector2 GetVector2(IntPtr L, int index)
    {
        return GetStruct(L, index, (lua, i) => new Vector2(TableNumber(lua, i, "x", 0), TableNumber(lua, i, "y", 0)));
    }

    public static Color GetColor(IntPtr L, int index)
    {
        return GetStruct(L, index, (lua, i) => new Color(TableNumber(lua, i, "r", 0), TableNumber(lua, i, "g", 0), TableNumber(lua, i, "b", 0), TableNumber(lua, i, "a", 1)));
    }

    // A T from a Lua table (fromTable reads its fields) or from a userdata holding a T.
    static T GetStruct<T>(IntPtr L, int index, Func<Lua, int, T> fromTable)
    {
        Lua lua = Lua.FromIntPtr(L);
        index = lua.AbsIndex(index);
        if (lua.Type(index) == LuaType.Table)
            return fromTable(lua, index);
        if (ToObject(lua, index) is T v)
            return v;
        throw new LuaException("expected a " + typeof(T).Name + " at argument " + index + ", got " + lua.TypeName(index));
    }

    public static void CheckArgsCount(IntPtr L, int count)
    {
        int n = Lua.FromIntPtr(L).GetTop();
        if (n != count)
            throw new LuaException("expected " + count + " arguments, got " + n);
    }

    public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
    {
        Lua lua = Lua.FromIntPtr(L);
        for (int i = 0; i < types.Length; i++)
        {
            if (!CheckType(lua, begin + i, types[i]))
                return false;
        }
        return true;
    }

    static bool CheckType(Lua lua, int index, Type t)
    {
        if (t == typeof(object))
            return true;
        Type u = Nullable.GetUnderlyingType(t) ?? t;
        switch (lua.Type(index))
        {
            case LuaType.Nil:
            case LuaType.None:
                return !t.IsValueType || u != t;
            case LuaType.Boolean:
                return u == typeof(bool);
            case LuaType.Number:
                return u.IsEnum || u.IsPrimitive && u != typeof(bool) && u != typeof(IntPtr) && u != typeof(UIntPtr) || u == typeof(decimal);
            case LuaType.String:
                return t == typeof(string);
            case LuaType.Function:
                return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
            case LuaType.Table:
                return t.IsArray || t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Color);
            case LuaType.UserData:
                object o = ToObject(lua, index);
                return o != null && t.IsInstanceOfType(o);
            default:
                return false;
        }
    }
}
