// Stand-in for uLua (LuaInterface): the delegate type of a C# function that Lua calls.
using System;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);
}
