/*
 * Publishes the static fields of Data to Lua as a library named "Data", so scripts read and write
 * the same global state that C# code uses. Register builds a method table (New, GetClassType and
 * the __eq metamethod) and a field table that pairs each exposed field with a get_ and a set_
 * callback. It then hands both tables to LuaScriptMgr.RegisterLib, and it must run on a Lua state
 * before scripts touch Data there. Each getter pushes the field's current value and returns 1, the
 * count of values it leaves on the Lua stack. Each setter reads the new value from stack slot 3,
 * writes the static field directly and returns 0.
 */
using System;
using LuaInterface;

public class DataWrap 
{
	public DataWrap()
	{
	}

	/// <summary>
	/// Resolved once when DataWrap is first used, and pushed unchanged by every GetClassType call.
	/// </summary>
	private static Type classType = typeof(Data);

    /// <summary>
    /// The strings in both tables are the keys Lua code uses. They are separate from the C# member
    /// names, so renaming one does not rename the other.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // __eq is installed as a metamethod, so Lua's == on wrapped objects is answered by Lua_Eq.
        LuaMethod[] regs = new LuaMethod[]
        {
			new LuaMethod("New", _CreateData),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
        };

        // Every entry supplies both a getter and a setter, so every listed field, including the
        // endpoints and cameras, is writable from Lua. A field added to Data stays invisible to
        // Lua until it gets an entry here and its two callbacks.
        LuaField[] fields = new LuaField[]
        {
			new LuaField("PlayerHealth", get_PlayerHealth, set_PlayerHealth),
			new LuaField("PlayerMaxHealth", get_PlayerMaxHealth, set_PlayerMaxHealth),
			new LuaField("speed", get_speed, set_speed),
			new LuaField("isAlive", get_isAlive, set_isAlive),
			new LuaField("error", get_error, set_error),
			new LuaField("Battle_Ip", get_Battle_Ip, set_Battle_Ip),
			new LuaField("Battle_Port", get_Battle_Port, set_Battle_Port),
			new LuaField("SDK_Ip", get_SDK_Ip, set_SDK_Ip),
			new LuaField("SDK_Port", get_SDK_Port, set_SDK_Port),
			new LuaField("SDK_URL", get_SDK_URL, set_SDK_URL),
			new LuaField("currstate", get_currstate, set_currstate),
			new LuaField("RoleIndex", get_RoleIndex, set_RoleIndex),
			new LuaField("UICamera", get_UICamera, set_UICamera),
			new LuaField("MainCamera", get_MainCamera, set_MainCamera),
			new LuaField("showBlood", get_showBlood, set_showBlood),
			new LuaField("ID_01", get_ID_01, set_ID_01),
			new LuaField("ID_02", get_ID_02, set_ID_02),
			new LuaField("ID_03", get_ID_03, set_ID_03),
			new LuaField("ID_04", get_ID_04, set_ID_04),
			new LuaField("ID_05", get_ID_05, set_ID_05),
			new LuaField("ID_06", get_ID_06, set_ID_06),
			new LuaField("shopitems", get_shopitems, set_shopitems),
			new LuaField("WhiteColor", get_WhiteColor, set_WhiteColor),
			new LuaField("BlackColor", get_BlackColor, set_BlackColor),
			new LuaField("blueColor", get_blueColor, set_blueColor),
			new LuaField("selectPanel", get_selectPanel, set_selectPanel),
			new LuaField("selectShadow", get_selectShadow, set_selectShadow),
			new LuaField("IsFirst", get_IsFirst, set_IsFirst),
			new LuaField("mode", get_mode, set_mode),
			new LuaField("map", get_map, set_map),
			new LuaField("Frame", get_Frame, set_Frame),
			new LuaField("GameServer", get_GameServer, set_GameServer),
			new LuaField("UpdataUrl", get_UpdataUrl, set_UpdataUrl),
		};

		// The last argument names MonoBehaviour as the base type registered for Data.
		LuaScriptMgr.RegisterLib(L, "Data", typeof(Data), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to Data.New. It raises a Lua error instead of creating an object, so scripts cannot
	/// construct a Data instance through this binding. The return 0 only satisfies the callback
	/// signature.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateData(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Data class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the System.Type of Data and reports one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getters ignore any arguments on the stack. The pushed float is a snapshot taken at call
	/// time, so a later change in C# is seen only on the next read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayerHealth(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.PlayerHealth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayerMaxHealth(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.PlayerMaxHealth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isAlive(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.isAlive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_error(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.error);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Battle_Ip(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.Battle_Ip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Battle_Port(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.Battle_Port);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SDK_Ip(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.SDK_Ip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SDK_Port(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.SDK_Port);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SDK_URL(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.SDK_URL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currstate(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.currstate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RoleIndex(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.RoleIndex);
		return 1;
	}

	/// <summary>
	/// UICamera starts unassigned, so until C# code or set_UICamera stores a Camera, this pushes a
	/// null reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UICamera(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.UICamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MainCamera(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.MainCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showBlood(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.showBlood);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_01(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.ID_01);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_02(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.ID_02);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_03(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.ID_03);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_04(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.ID_04);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_05(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.ID_05);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_06(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.ID_06);
		return 1;
	}

	/// <summary>
	/// shopitems goes through PushArray rather than Push because it is a string array. It stays
	/// null until set_shopitems or C# code assigns it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shopitems(IntPtr L)
	{
		LuaScriptMgr.PushArray(L, Data.shopitems);
		return 1;
	}

	/// <summary>
	/// Color is a struct, so the pushed value is a copy. Changing its channels in Lua does not
	/// alter Data.WhiteColor unless the result is written back through set_WhiteColor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WhiteColor(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.WhiteColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BlackColor(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.BlackColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_blueColor(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.blueColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_selectPanel(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.selectPanel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_selectShadow(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.selectShadow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsFirst(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.IsFirst);
		return 1;
	}

	/// <summary>
	/// mode is an EGameMode enum value pushed through the general Push overload, and set_mode reads
	/// it back with GetNetObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mode(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.mode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_map(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.map);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Frame(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.Frame);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameServer(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.GameServer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpdataUrl(IntPtr L)
	{
		LuaScriptMgr.Push(L, Data.UpdataUrl);
		return 1;
	}

	/// <summary>
	/// The assigned value is read from stack slot 3. GetNumber returns a double, which is narrowed
	/// to float here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlayerHealth(IntPtr L)
	{
		Data.PlayerHealth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlayerMaxHealth(IntPtr L)
	{
		Data.PlayerMaxHealth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speed(IntPtr L)
	{
		Data.speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isAlive(IntPtr L)
	{
		Data.isAlive = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Strings replace the field wholesale, and whatever GetString yields is stored without further
	/// checks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_error(IntPtr L)
	{
		Data.error = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Battle_Ip(IntPtr L)
	{
		Data.Battle_Ip = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Lua numbers arrive as double, and the int cast truncates toward zero, so assigning 2.9
	/// stores 2 and -1.5 stores -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Battle_Port(IntPtr L)
	{
		Data.Battle_Port = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SDK_Ip(IntPtr L)
	{
		Data.SDK_Ip = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SDK_Port(IntPtr L)
	{
		Data.SDK_Port = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SDK_URL(IntPtr L)
	{
		Data.SDK_URL = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_currstate(IntPtr L)
	{
		Data.currstate = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// RoleIndex uses the same truncating cast, as do set_ID_01 through set_ID_06 and set_map.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RoleIndex(IntPtr L)
	{
		Data.RoleIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// GetUnityObject is asked for a Camera and its result is cast. This is the path scripts use to
	/// hand a camera to C# code that reads Data.UICamera.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UICamera(IntPtr L)
	{
		Data.UICamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MainCamera(IntPtr L)
	{
		Data.MainCamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showBlood(IntPtr L)
	{
		Data.showBlood = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ID_01(IntPtr L)
	{
		Data.ID_01 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ID_02(IntPtr L)
	{
		Data.ID_02 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ID_03(IntPtr L)
	{
		Data.ID_03 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ID_04(IntPtr L)
	{
		Data.ID_04 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ID_05(IntPtr L)
	{
		Data.ID_05 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ID_06(IntPtr L)
	{
		Data.ID_06 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// GetArrayString converts the Lua argument to a string[], and that reference replaces the
	/// previous array held in the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shopitems(IntPtr L)
	{
		Data.shopitems = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	/// <summary>
	/// GetColor reads the colour in slot 3, and it is stored by value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WhiteColor(IntPtr L)
	{
		Data.WhiteColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BlackColor(IntPtr L)
	{
		Data.BlackColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_blueColor(IntPtr L)
	{
		Data.blueColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_selectPanel(IntPtr L)
	{
		Data.selectPanel = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_selectShadow(IntPtr L)
	{
		Data.selectShadow = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsFirst(IntPtr L)
	{
		Data.IsFirst = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// The cast unboxes the object returned by GetNetObject into the EGameMode enum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mode(IntPtr L)
	{
		Data.mode = (EGameMode)LuaScriptMgr.GetNetObject(L, 3, typeof(EGameMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_map(IntPtr L)
	{
		Data.map = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Frame(IntPtr L)
	{
		Data.Frame = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameServer(IntPtr L)
	{
		Data.GameServer = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UpdataUrl(IntPtr L)
	{
		Data.UpdataUrl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Implements the __eq metamethod. Exactly two arguments are required, and each is fetched with
	/// GetLuaObject and converted with as, which yields null for anything that is not a
	/// UnityEngine.Object. The comparison then uses UnityEngine.Object's overloaded ==, under which
	/// a destroyed object also equals null. The boolean result is pushed as one return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
