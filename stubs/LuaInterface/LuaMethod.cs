// Stand-in for uLua: a named C# function registered into a Lua library table.
using LuaInterface;

public struct LuaMethod
{
    public string name;
    public LuaCSFunction func;

    public LuaMethod(string name, LuaCSFunction func)
    {
        this.name = name;
        this.func = func;
    }
}
