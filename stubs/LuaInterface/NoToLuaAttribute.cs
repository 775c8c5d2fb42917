// Stand-in for uLua (LuaInterface): marks a member the binding generator leaves out (a marker).
using System;

namespace LuaInterface
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class NoToLuaAttribute : Attribute
    {
    }
}
