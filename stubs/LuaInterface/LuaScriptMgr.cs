// Stand-in for uLua: LuaScriptMgr, the Lua VM (KeraLua, Lua 5.4): start-up, scripts, calls into Lua.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using LuaInterface;
using Lua = KeraLua.Lua;
using LuaRegistry = KeraLua.LuaRegistry;
using LuaStatus = KeraLua.LuaStatus;
using LuaType = KeraLua.LuaType;

public partial class LuaScriptMgr
{
    static readonly Dictionary<IntPtr, LuaScriptMgr> states = new Dictionary<IntPtr, LuaScriptMgr>();
    static bool delegatesRegistered;

    public static LuaScriptMgr Instance { get; private set; }

    readonly Lua lua;
    int helperRef;
    int tracebackRef;
    bool closed;

    // Creates the VM, opens the standard libraries, points `require` at Assets/Lua, then registers
    // the project's DelegateFactory and LuaBinder (found by name: they live in the game assembly).
    public LuaScriptMgr()
    {
        lua = new Lua(true);
        lua.Encoding = Encoding.UTF8;
        states[lua.Handle] = this;
        Instance = this;
        InitRuntime();
        if (!delegatesRegistered)
            delegatesRegistered = CallProjectStatic("DelegateFactory", "Register");
        CallProjectStatic("LuaBinder", "Bind");
    }

    static string LuaRoot
    {
        get { return Path.GetFullPath(Path.Combine(UnityEngine.Application.dataPath, "Lua")); }
    }

    // A public static method of a project class, or null.
    static MethodInfo ProjectMethod(string typeName, string method, params Type[] parameters)
    {
        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            MethodInfo m = assembly.GetType(typeName, false)?.GetMethod(method, BindingFlags.Public | BindingFlags.Static, null, parameters, null);
            if (m != null)
                return m;
        }
        return null;
    }

    bool CallProjectStatic(string typeName, string method)
    {
        MethodInfo m = ProjectMethod(typeName, method, typeof(IntPtr));
        if (m == null)
            return false;
        try
        {
            m.Invoke(null, new object[] { lua.Handle });
            return true;
        }
        catch (TargetInvocationException e)
        {
            UnityEngine.Debug.LogError(typeName + "." + method + " failed: " + e.InnerException);
            return false;
        }
    }

    // Runs Assets/Lua/Main.lua, then its global Main() if it defines one.
    public void Start()
    {
        UnityEngine.Debug.Log("Lua: started, running Main.lua");
        if (DoFile("Main") != null)
            UnityEngine.Debug.Log("Lua: Main.lua run");
        CallPath("Main", true, Array.Empty<object>());
    }

    // Retires the VM (a restart makes a new one): its LuaFunctions do nothing from now on. The
    // native state stays allocated, so a delegate that still holds it fails softly.
    public void Destroy()
    {
        closed = true;
        if (Instance == this)
            Instance = null;
    }

    // Calls the global Lua Update(deltaTime) if defined.
    public void Update()
    {
        CallPath("Update", true, new object[] { UnityEngine.Time.deltaTime });
    }

    // Runs Assets/Lua/A/B.lua for "A.B"; returns the chunk's results (null after an error).
    public object[] DoFile(string fileName)
    {
        string name = fileName.EndsWith(".lua") ? fileName.Substring(0, fileName.Length - 4) : fileName;
        string path = Path.Combine(LuaRoot, name.Replace('.', '/') + ".lua");
        if (!File.Exists(path))
        {
            UnityEngine.Debug.LogError("Lua script not found: " + path);
            return null;
        }
        ReleaseDropped();
        int top = lua.GetTop();
        PushTraceback(lua.Handle);
        if (lua.LoadFile(path) != LuaStatus.OK)
        {
            UnityEngine.Debug.LogError("Lua: " + lua.ToString(-1, false));
            lua.SetTop(top);
            return null;
        }
        return ProtectedCall(lua.Handle, 0, top + 1) ? Results(top) : Fail(top);
    }

    // Calls a Lua function by its dotted name ("A.b" is field b of global table A).
    public object[] CallLuaFunction(string name, params object[] args)
    {
        return CallPath(name, false, args ?? Array.Empty<object>());
    }

    // The config table names that the project's Lua data lists (global getCfg()).
    public ArrayList getCfg()
    {
        return CallForList("getCfg");
    }

    // The battle map scene names, by SceneIndex, that the project's Lua data lists (global getMapdic()).
    public ArrayList getMapdic()
    {
        return CallForList("getMapdic");
    }

    ArrayList CallForList(string name)
    {
        ArrayList list = new ArrayList();
        int top = lua.GetTop();
        if (BeginCallPath(name, false, Array.Empty<object>()) && lua.Type(top + 2) == LuaType.Table)
        {
            int n = lua.RawLen(top + 2);
            for (int i = 1; i <= n; i++)
            {
                lua.RawGetInteger(top + 2, i);
                list.Add(ToStr(lua, -1));
                lua.Pop(1);
            }
        }
        lua.SetTop(top);
        return list;
    }

    object[] CallPath(string name, bool optional, object[] args)
    {
        int top = lua.GetTop();
        return BeginCallPath(name, optional, args) ? Results(top) : Fail(top);
    }

    // Calls the helper R.call(name, optional, args...) under the traceback handler; results stay
    // on the stack above top + 1.
    bool BeginCallPath(string name, bool optional, object[] args)
    {
        ReleaseDropped();
        int top = lua.GetTop();
        lua.CheckStack(args.Length + 5);
        PushTraceback(lua.Handle);
        PushHelper(lua, "call");
        lua.PushString(name);
        lua.PushBoolean(optional);
        foreach (object arg in args)
            Push(lua.Handle, arg);
        return ProtectedCall(lua.Handle, args.Length + 2, top + 1);
    }

    object[] Results(int top)
    {
        object[] values = PopResults(lua.Handle, top);
        lua.SetTop(top);
        return values;
    }

    // The results of a call made under the error handler at top + 1, as C# values; the handler stays.
    internal static object[] PopResults(IntPtr L, int top)
    {
        Lua lua = Lua.FromIntPtr(L);
        object[] values = new object[Math.Max(0, lua.GetTop() - top - 1)];
        for (int i = 0; i < values.Length; i++)
            values[i] = GetLuaObject(L, top + 2 + i);
        lua.SetTop(top + 1);
        return values;
    }

    object[] Fail(int top)
    {
        lua.SetTop(top);
        return null;
    }

    // lua_pcall with the handler at errorIndex; a Lua error is logged with its traceback.
    internal static bool ProtectedCall(IntPtr L, int nargs, int errorIndex)
    {
        Lua lua = Lua.FromIntPtr(L);
        if (lua.PCall(nargs, -1, errorIndex) == LuaStatus.OK)
            return true;
        UnityEngine.Debug.LogError("Lua: " + lua.ToString(-1, false));
        lua.Pop(1);
        return false;
    }

    internal static void PushTraceback(IntPtr L)
    {
        Lua lua = Lua.FromIntPtr(L);
        lua.RawGetInteger(LuaRegistry.Index, Of(L).tracebackRef);
    }

    internal static bool IsOpen(IntPtr main)
    {
        return states.TryGetValue(main, out LuaScriptMgr mgr) && !mgr.closed;
    }

    static LuaScriptMgr Of(IntPtr L)
    {
        return states[Lua.FromIntPtr(L).MainThread.Handle];
    }

    // Releases the references of LuaFunctions the .NET GC collected.
    internal static void ReleaseDropped()
    {
        while (LuaFunction.Dropped.TryDequeue(out (IntPtr, int) dropped))
        {
            if (IsOpen(dropped.Item1))
                Lua.FromIntPtr(dropped.Item1).Unref(LuaRegistry.Index, dropped.Item2);
        }
    }
}
