/*
 * Exposes FightMainView to Lua scripts. Register builds a table that maps names to callbacks and a
 * table of four static-field accessors, then hands both to LuaScriptMgr.RegisterLib under the Lua
 * name FightMainView. Each callback follows the Lua C-function contract: it reads its arguments
 * from the Lua stack, calls the matching FightMainView member, pushes any result and returns how
 * many values it pushed. Instance methods expect the view itself in slot 1 and their arguments
 * from slot 2 on, so Lua must call them with colon syntax or pass the object first. Field
 * accessors read and write statics, so they work without an instance.
 */
using System;
using LuaInterface;

public class FightMainViewWrap
{
	/// <summary>
	/// Cached type that GetClassType pushes, so every call hands Lua the same Type object.
	/// </summary>
	static Type classType = typeof(FightMainView);

	public static void Register(IntPtr L)
	{
		// Each string is the name Lua code uses, and the second item is the callback it runs. New
		// maps to _CreateFightMainView. Renaming a string breaks Lua callers without any compile
		// error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RefreshSkillList", RefreshSkillList),
			new LuaMethod("Init", Init),
			new LuaMethod("OnBtnVoice", OnBtnVoice),
			new LuaMethod("PlayEffectChop", PlayEffectChop),
			new LuaMethod("PlayDash", PlayDash),
			new LuaMethod("UseDash", UseDash),
			new LuaMethod("UseChop", UseChop),
			new LuaMethod("refreshRanking", refreshRanking),
			new LuaMethod("RefreshPlayerNum", RefreshPlayerNum),
			new LuaMethod("currentTime", currentTime),
			new LuaMethod("UseAttack", UseAttack),
			new LuaMethod("ChangeExpValue", ChangeExpValue),
			new LuaMethod("ChangeLevelNum", ChangeLevelNum),
			new LuaMethod("DeadWin", DeadWin),
			new LuaMethod("ShowOrHide", ShowOrHide),
			new LuaMethod("Destroy", Destroy),
			new LuaMethod("New", _CreateFightMainView),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter and a setter, and all four target static members of
		// FightMainView. Writing one from Lua changes shared state that every caller sees.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Inst", get_Inst, set_Inst),
			new LuaField("firstPlayer", get_firstPlayer, set_firstPlayer),
			new LuaField("lastHurtPlayer", get_lastHurtPlayer, set_lastHurtPlayer),
			new LuaField("PlayerList", get_PlayerList, set_PlayerList),
		};

		// Registers under the global name FightMainView, with BaseView<FightMainView> given as the
		// base type.
		LuaScriptMgr.RegisterLib(L, "FightMainView", typeof(FightMainView), regs, fields, typeof(BaseView<FightMainView>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFightMainView(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New takes no arguments. Any other count, for example FightMainView.New(1), goes to the
		// error branch.
		if (count == 0)
		{
			FightMainView obj = new FightMainView();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally. The return 0 only
			// satisfies C#'s rule that every path returns a value.
			LuaDLL.luaL_error(L, "invalid arguments to method: FightMainView.New");
			return 0;
		}
	}

	/// <summary>
	/// Push the type of FightMainView to lua stack
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Inst(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, FightMainView.Inst);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_firstPlayer(IntPtr L)
	{
		// Inst and PlayerList are pushed with PushObject, while the two ObjBehavior fields use
		// Push. Each getter pushes one value and returns 1.
		LuaScriptMgr.Push(L, FightMainView.firstPlayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastHurtPlayer(IntPtr L)
	{
		LuaScriptMgr.Push(L, FightMainView.lastHurtPlayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayerList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, FightMainView.PlayerList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Inst(IntPtr L)
	{
		// The new value is read from stack slot 3, and no setter here reads slots 1 or 2. Setters
		// push nothing and return 0.
		FightMainView.Inst = (FightMainView)LuaScriptMgr.GetNetObject(L, 3, typeof(FightMainView));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_firstPlayer(IntPtr L)
	{
		// The ObjBehavior fields are read with GetUnityObject, while Inst and PlayerList use
		// GetNetObject.
		FightMainView.firstPlayer = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObject(L, 3, typeof(peldevio.toywar.ObjBehavior));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lastHurtPlayer(IntPtr L)
	{
		FightMainView.lastHurtPlayer = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObject(L, 3, typeof(peldevio.toywar.ObjBehavior));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlayerList(IntPtr L)
	{
		FightMainView.PlayerList = (System.Collections.Generic.List<peldevio.toywar.ObjBehavior>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<peldevio.toywar.ObjBehavior>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshSkillList(IntPtr L)
	{
		// CheckArgsCount counts self too: 2 here means the view plus one ObjBehavior.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 must hold the FightMainView instance. The type name string is passed to
		// GetNetObjectSelf for its check.
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		peldevio.toywar.ObjBehavior arg0 = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObject(L, 2, typeof(peldevio.toywar.ObjBehavior));
		obj.RefreshSkillList(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBtnVoice(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.OnBtnVoice(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayEffectChop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.PlayEffectChop(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayDash(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.PlayDash(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseDash(IntPtr L)
	{
		// Three slots are expected: the view, a GameObject and a flag. The bool in slot 3 becomes
		// UseDash's second parameter.
		LuaScriptMgr.CheckArgsCount(L, 3);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.UseDash(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseChop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.UseChop(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int refreshRanking(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		obj.refreshRanking();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshPlayerNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		obj.RefreshPlayerNum();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int currentTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		// The int result is pushed back and 1 is returned. Besides DeadWin, this is the only
		// instance method here that hands a value to Lua.
		int o = obj.currentTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseAttack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.UseAttack(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeExpValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		peldevio.toywar.ObjBehavior arg0 = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObject(L, 2, typeof(peldevio.toywar.ObjBehavior));
		// Lua numbers arrive as double and are narrowed to float, so precision beyond float's
		// roughly seven digits is lost.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.ChangeExpValue(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeLevelNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		// The cast truncates toward zero: a Lua value of 2.9 becomes level 2, and -1.5 becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeLevelNum(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeadWin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		// The enumerator DeadWin returns is pushed as an object. Nothing in this callback iterates
		// it, so its steps run only when something else drives it.
		System.Collections.IEnumerator o = obj.DeadWin();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowOrHide(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		// Both flags are positional: slot 2 is the first ShowOrHide parameter and slot 3 is the
		// second.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.ShowOrHide(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FightMainView obj = (FightMainView)LuaScriptMgr.GetNetObjectSelf(L, 1, "FightMainView");
		obj.Destroy();
		return 0;
	}
}
