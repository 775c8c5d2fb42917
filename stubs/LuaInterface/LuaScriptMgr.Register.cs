// Stand-in for uLua: LuaScriptMgr binding side (native trampoline, library tables, per-type metatables).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LuaInterface;
using Lua = KeraLua.Lua;
using LuaRegistry = KeraLua.LuaRegistry;
using LuaType = KeraLua.LuaType;

public partial class LuaScriptMgr
{
    // Lua side of the runtime. R.wrap turns the trampoline's (ok, ...) answer into results or into
    // error(msg, 2), raised by Lua code, so no C# frame is ever unwound by a Lua error.
    const string Helpers = @"
local R, rawget, rawset, error, tostring, select, type, setmetatable = {}, rawget, rawset, error, tostring, select, type, setmetatable
local function ret(ok, ...)
  if ok then return ... end
  error((...), 2)
end
function R.wrap(cf)
  return function(...) return ret(cf(...)) end
end
local function find(r, part, k)
  repeat
    local v = r[part][k]
    if v ~= nil then return v end
    r = r.base
  until r == nil
end
function R.lib(name)
  local t = _G
  for part in name:gmatch('[^%.]+') do
    local n = rawget(t, part)
    if n == nil then n = {} rawset(t, part, n) end
    t = n
  end
  return t
end
function R.class(name, m, g, s, gc, eq, tostr, static)
  local r = {m = m, g = g, s = s}
  local function index(o, k)
    local v = find(r, 'm', k)
    if v ~= nil then return v end
    local f = find(r, 'g', k)
    if f then return f(o, k) end
  end
  local mt = {__cs = true, __name = name, __gc = gc, __tostring = tostr, __index = index}
  function mt.__newindex(o, k, v)
    local f = find(r, 's', k)
    if f then return f(o, k, v) end
    error(name .. '.' .. tostring(k) .. ' is read-only or unknown', 2)
  end
  function mt.__eq(a, b)
    local f = find(r, 'm', '__eq')
    if f then return f(a, b) end
    return eq(a, b)
  end
  if static then
    setmetatable(R.lib(name), {__index = index, __newindex = function(t, k, v)
      local f = find(r, 's', k)
      if f then return f(t, k, v) end
      if find(r, 'g', k) then error(name .. '.' .. tostring(k) .. ' is read-only', 2) end
      rawset(t, k, v)
    end})
  end
  return r, mt
end
function R.call(name, optional, ...)
  local f = _G
  for part in name:gmatch('[^%.]+') do
    if type(f) ~= 'table' then f = nil break end
    f = f[part]
  end
  if type(f) ~= 'function' then
    if optional then return end
    error(""Lua function '"" .. name .. ""' not found"", 0)
  end
  return f(...)
end
function R.traceback(msg)
  return debug.traceback(tostring(msg), 2)
end
function R.init(root, log)
  package.path = root .. '/?.lua;' .. root .. '/?/init.lua'
  print = function(...)
    local n, t = select('#', ...), {...}
    for i = 1, n do t[i] = tostring(t[i]) end
    log(table.concat(t, '\t', 1, n))
  end
end
return R
";

    class ClassInfo
    {
        public int Record;
        public int Metatable;
        public Type Base;
    }

    // Every C# function handed to Lua, kept alive here; a closure's upvalue is its index.
    static readonly List<LuaCSFunction> functions = new List<LuaCSFunction>();
    static readonly Dictionary<LuaCSFunction, int> functionIds = new Dictionary<LuaCSFunction, int>();
    // The one native callback; static so the GC never collects what native code calls.
    static readonly KeraLua.LuaFunction trampoline = Trampoline;
    static readonly LuaCSFunction gcFunction = CollectObject;
    static readonly LuaCSFunction eqFunction = ObjectsEqual;
    static readonly LuaCSFunction toStringFunction = ObjectToString;
    static readonly LuaCSFunction logFunction = Log;

    readonly Dictionary<Type, ClassInfo> classes = new Dictionary<Type, ClassInfo>();
    readonly Dictionary<Type, int> metatableCache = new Dictionary<Type, int>();
    int plainMetatable;

    void InitRuntime()
    {
        if (lua.LoadString(Helpers, "=LuaInterface") != KeraLua.LuaStatus.OK || lua.PCall(0, 1, 0) != KeraLua.LuaStatus.OK)
            throw new InvalidOperationException(lua.ToString(-1, false));
        helperRef = lua.Ref(LuaRegistry.Index);
        PushHelper(lua, "traceback");
        tracebackRef = lua.Ref(LuaRegistry.Index);
        PushHelper(lua, "init");
        lua.PushString(LuaRoot);
        PushFunction(lua, logFunction);
        lua.Call(2, 0);
        lua.NewTable();
        lua.NewTable();
        lua.PushString("v");
        lua.SetField(-2, "__mode");
        lua.SetMetaTable(-2);
        cacheRef = lua.Ref(LuaRegistry.Index);
        plainMetatable = NewClass(lua, "object", null, null, false).Metatable;
    }

    static int Trampoline(IntPtr L)
    {
        Lua lua = Lua.FromIntPtr(L);
        LuaCSFunction f = functions[(int)lua.ToInteger(Lua.UpValueIndex(1))];
        int n;
        try
        {
            n = f(L);
        }
        catch (Exception e)
        {
            lua.CheckStack(2);
            lua.PushBoolean(false);
            lua.PushString(e is LuaException ? e.Message : e.ToString());
            return 2;
        }
        lua.CheckStack(1);
        lua.PushBoolean(true);
        lua.Insert(-(n + 1));
        return n + 1;
    }

    static void PushHelper(Lua lua, string name)
    {
        lua.RawGetInteger(LuaRegistry.Index, Of(lua.Handle).helperRef);
        lua.PushString(name);
        lua.RawGet(-2);
        lua.Remove(-2);
    }

    // Pushes f as a Lua function (a wrapped trampoline closure).
    static void PushFunction(Lua lua, LuaCSFunction f)
    {
        if (!functionIds.TryGetValue(f, out int id))
        {
            id = functions.Count;
            functions.Add(f);
            functionIds[f] = id;
        }
        PushHelper(lua, "wrap");
        lua.PushInteger(id);
        lua.PushCClosure(trampoline, 1);
        lua.Call(1, 1);
    }

    static void PushFunctionTable(Lua lua, IEnumerable<(string, LuaCSFunction)> entries)
    {
        lua.NewTable();
        foreach ((string name, LuaCSFunction f) in entries)
        {
            if (f == null)
                continue;
            lua.PushString(name);
            PushFunction(lua, f);
            lua.RawSet(-3);
        }
    }

    static IEnumerable<(string, LuaCSFunction)> Methods(LuaMethod[] regs)
    {
        foreach (LuaMethod reg in regs ?? Array.Empty<LuaMethod>())
            yield return (reg.name, reg.func);
    }

    static IEnumerable<(string, LuaCSFunction)> Fields(LuaField[] fields, bool setters)
    {
        foreach (LuaField field in fields ?? Array.Empty<LuaField>())
            yield return (field.name, setters ? field.setter : field.getter);
    }

    static ClassInfo NewClass(Lua lua, string name, LuaMethod[] regs, LuaField[] fields, bool isLibrary)
    {
        PushHelper(lua, "class");
        lua.PushString(name);
        PushFunctionTable(lua, Methods(regs));
        PushFunctionTable(lua, Fields(fields, false));
        PushFunctionTable(lua, Fields(fields, true));
        PushFunction(lua, gcFunction);
        PushFunction(lua, eqFunction);
        PushFunction(lua, toStringFunction);
        lua.PushBoolean(isLibrary);
        lua.Call(8, 2);
        ClassInfo info = new ClassInfo();
        info.Metatable = lua.Ref(LuaRegistry.Index);
        info.Record = lua.Ref(LuaRegistry.Index);
        return info;
    }

    static void PushLibrary(Lua lua, string libName)
    {
        PushHelper(lua, "lib");
        lua.PushString(libName);
        lua.Call(1, 1);
    }

    // A table of static functions (dotted names make nested tables).
    public static void RegisterLib(IntPtr L, string libName, LuaMethod[] regs)
    {
        Lua lua = Lua.FromIntPtr(L);
        PushLibrary(lua, libName);
        foreach (LuaMethod reg in regs)
        {
            lua.PushString(reg.name);
            PushFunction(lua, reg.func);
            lua.RawSet(-3);
        }
        lua.Pop(1);
    }

    // An enum: each getter named after a value is read once into the table (as a number); the other
    // entries (IntToEnum) become functions.
    public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs)
    {
        Lua lua = Lua.FromIntPtr(L);
        PushLibrary(lua, libName);
        foreach (LuaMethod reg in regs)
        {
            int top = lua.GetTop();
            lua.PushString(reg.name);
            if (t.IsEnum && Enum.IsDefined(t, reg.name))
            {
                reg.func(L);
                lua.SetTop(top + 2);
            }
            else
            {
                PushFunction(lua, reg.func);
            }
            lua.RawSet(-3);
        }
        lua.Pop(1);
    }

    // A class: library table for static access, and the metatable for instances of t, whose
    // lookups fall back to the nearest registered type at or above baseType.
    public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs, LuaField[] fields, Type baseType)
    {
        Lua lua = Lua.FromIntPtr(L);
        LuaScriptMgr mgr = Of(L);
        ClassInfo info = NewClass(lua, libName, regs, fields, true);
        info.Base = baseType;
        mgr.classes[t] = info;
        mgr.metatableCache.Clear();
        foreach (ClassInfo c in mgr.classes.Values)
        {
            ClassInfo b = null;
            for (Type x = c.Base; x != null && b == null; x = x.BaseType)
                mgr.classes.TryGetValue(x, out b);
            lua.RawGetInteger(LuaRegistry.Index, c.Record);
            lua.PushString("base");
            if (b == null)
                lua.PushNil();
            else
                lua.RawGetInteger(LuaRegistry.Index, b.Record);
            lua.RawSet(-3);
            lua.Pop(1);
        }
    }

    // The metatable for an object of type t: its own, the nearest registered base class's, a
    // registered interface's, or the plain one (no members).
    int MetatableFor(Type t)
    {
        if (metatableCache.TryGetValue(t, out int mt))
            return mt;
        ClassInfo info = null;
        for (Type x = t; x != null && info == null; x = x.BaseType)
            classes.TryGetValue(x, out info);
        if (info == null)
        {
            foreach (KeyValuePair<Type, ClassInfo> c in classes)
            {
                if (c.Key.IsInterface && c.Key.IsAssignableFrom(t))
                {
                    info = c.Value;
                    break;
                }
            }
        }
        mt = info == null ? plainMetatable : info.Metatable;
        metatableCache[t] = mt;
        return mt;
    }

    // __gc of a userdata handle: the C# object is no longer held for Lua.
    static int CollectObject(IntPtr L)
    {
        LuaScriptMgr mgr = Of(L);
        int handle = Marshal.ReadInt32(Lua.FromIntPtr(L).ToUserData(1));
        if (mgr.objects.Remove(handle, out object o) && !o.GetType().IsValueType
            && mgr.handles.TryGetValue(o, out int current) && current == handle)
            mgr.handles.Remove(o);
        return 0;
    }

    static int ObjectsEqual(IntPtr L)
    {
        object a = GetLuaObject(L, 1);
        object b = GetLuaObject(L, 2);
        Lua.FromIntPtr(L).PushBoolean(ReferenceEquals(a, b) || a != null && a.GetType().IsValueType && a.Equals(b));
        return 1;
    }

    static int ObjectToString(IntPtr L)
    {
        Lua.FromIntPtr(L).PushString(GetLuaObject(L, 1)?.ToString() ?? "null");
        return 1;
    }

    static int Log(IntPtr L)
    {
        UnityEngine.Debug.Log(GetString(L, 1));
        return 0;
    }
}
