// Stand-in for uLua (LuaInterface): Lua value type codes as returned by LuaDLL.lua_type.
namespace LuaInterface
{
    public enum LuaTypes
    {
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
    }
}
