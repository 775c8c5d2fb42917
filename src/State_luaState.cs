/*
 * Forwards the state lifecycle to Lua. The constructor runs the script file "Logic." plus the
 * state name. OnEnter, OnExit and OnUpdate each call the function of the same name on that Lua
 * table with no arguments, so delta is not passed on.
 */
using UnityEngine;
public class State_luaState : StateBase
{
	private string luastateStr = string.Empty;
	public State_luaState(string state)
	{
		luastateStr = state;
		LuaScriptMgr.Instance.DoFile("Logic." + luastateStr);
	}
	
	public override void OnEnter()
	{
		base.OnEnter();
		LuaScriptMgr.Instance.CallLuaFunction(luastateStr.ToString()+".OnEnter",new object[0]);
	}
	public override void OnExit()
	{
		base.OnExit();
		LuaScriptMgr.Instance.CallLuaFunction(luastateStr.ToString()+".OnExit",new object[0]);
	}
    public override void OnUpdate(long delta = 0)
	{
		base.OnUpdate(delta);
		LuaScriptMgr.Instance.CallLuaFunction(luastateStr.ToString()+".OnUpdate",new object[0]);
	}
}
