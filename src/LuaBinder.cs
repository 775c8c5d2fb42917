/*
 * Hands the one Lua state L to 35 generated wrapper classes, each adding its own C# type's
 * bindings to that state. The calls run in ordinal order of the wrapper names, so uppercase names
 * come before the lowercase peldevio_ ones.
 */
using System;

/// <summary>
/// Registers every C# binding (*Wrap class) on a Lua state. LuaScriptMgr calls Bind once when it
/// creates the VM, after DelegateFactory.Register.
/// </summary>
public static class LuaBinder
{
    /// <summary>
    /// Runs every Register synchronously on the caller's thread. When Bind returns, each of the 35
    /// wrapped types is registered on L. Each wrapper is called exactly once, so adding a type
    /// takes one more line here.
    /// </summary>
    public static void Bind(IntPtr L)
    {
        AudioMgrWrap.Register(L);
        AudioSourceControlWrap.Register(L);
        BaseDataMgrWrap.Register(L);
        BraneNiaWrap.Register(L);
        ClientC2CWrap.Register(L);
        ClientC2SWrap.Register(L);
        Com_Game_Data_SysGameItemsVoWrap.Register(L);
        ConfigsWrap.Register(L);
        CtrlManagerWrap.Register(L);
        DataWrap.Register(L);
        EGameModeWrap.Register(L);
        FightMainViewWrap.Register(L);
        GameMessageManagerWrap.Register(L);
        GameMessageWrap.Register(L);
        GameModeMgrWrap.Register(L);
        IGlobalComServerWrap.Register(L);
        MainCSharpWrap.Register(L);
        ResourceManagerWrap.Register(L);
        RpcNetworkWrap.Register(L);
        SelectRoleViewWrap.Register(L);
        StateBaseWrap.Register(L);
        StateManagerWrap.Register(L);
        State_gamingWrap.Register(L);
        State_loginWrap.Register(L);
        State_mainWrap.Register(L);
        State_resultWrap.Register(L);
        TUIWindowWrap.Register(L);
        TooLsWrap.Register(L);
        UIEventListenerWrap.Register(L);
        UnityEngine_GameObjectWrap.Register(L);
        WarningViewWrap.Register(L);
        peldevio_toywar_ObjBehaviorWrap.Register(L);
        peldevio_toywar_UserModelWrap.Register(L);
        peldevio_toywar_heroModelWrap.Register(L);
        peldevio_toywar_wingModelWrap.Register(L);
    }
}
