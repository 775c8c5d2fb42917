// Stand-in for uLua (LuaInterface): LuaDLL, the raw Lua C API calls the bindings use, on KeraLua.
using System;
using Lua = KeraLua.Lua;

namespace LuaInterface
{
    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)(int)Lua.FromIntPtr(L).Type(index);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).ToNumber(index);
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).ToBoolean(index);
        }

        // Never returns: the error goes up as a C# exception to the trampoline that called the
        // binding, which hands it back to Lua as a Lua error (no longjmp through .NET frames).
        public static int luaL_error(IntPtr L, string message)
        {
            throw new LuaException(message);
        }
    }

    // A Lua error raised from C# (luaL_error or a failed argument check).
    internal class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }
}
