/// <summary>
/// Exposes State_main to Lua under the name State_main, with StateBase as the base type, and
/// registers only methods. Its field table is empty, so no State_main field is reachable through
/// this wrapper. Each callback checks the argument count including self, takes self from stack
/// index 1 and reads any int argument from index 2. It then calls the State_main member and pushes
/// nothing. New builds an instance only when called with no arguments.
/// </summary>
public class State_mainWrap
{

	/// <summary>
	/// Cached Type returned by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(State_main);


	public State_mainWrap()
	{
	}

	public static void Register(nint L)
	{
		// Lua names mapped to callbacks. New and GetClassType are wrapper-only and do not forward
		// to State_main methods.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnEnter", OnEnter),
			new LuaMethod("SendSelectWindIndex", SendSelectWindIndex),
			new LuaMethod("SendSelectIndex", SendSelectIndex),
			new LuaMethod("SendBuyIndex", SendBuyIndex),
			new LuaMethod("SendGetShopData", SendGetShopData),
			new LuaMethod("OnExit", OnExit),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("New", _CreateState_main),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "State_main", typeof(State_main), regs, fields, typeof(StateBase));
	}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateState_main(nint L)
	{
		// Any argument makes count nonzero and leads to the error below.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
				State_main obj = new State_main();
				LuaScriptMgr.PushObject(L, obj);
				return 1;
		}
		
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: State_main.New");
		return 0;
	}

[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(nint L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}



	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnEnter(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		State_main obj = (State_main)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_main");
		obj.OnEnter();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SendSelectWindIndex(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_main obj = (State_main)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_main");
		// The Lua number is cast to int, dropping any fraction, so 2.9 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SendSelectWindIndex(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SendSelectIndex(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_main obj = (State_main)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_main");
		// Same int conversion as SendSelectWindIndex.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SendSelectIndex(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SendBuyIndex(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_main obj = (State_main)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_main");
		// Same int conversion as SendSelectWindIndex.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SendBuyIndex(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SendGetShopData(nint L)
	{
		// Takes no argument beyond self, so the count is 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		State_main obj = (State_main)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_main");
		obj.SendGetShopData();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnExit(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		State_main obj = (State_main)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_main");
		obj.OnExit();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnUpdate(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		State_main obj = (State_main)LuaScriptMgr.GetNetObjectSelf(L, 1, "State_main");
		// The cast to long truncates toward zero.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
		obj.OnUpdate(arg0);
		return 0;
	}
}
