/// <summary>
/// Client-to-client messages that Lua registers and dispatches (ClientC2CWrap). Same table as
/// ClientMsg, so the range starts at 2000.
/// </summary>
public enum ClientC2C
{
    ClientC2C_begin = 2000,
    FireUnusedAssets,
    SpawnFinished,
    SceneLoadComplete,
    StartLoading_Complete,
    GetHasAccount,
    LoginComplete,
    LoginError,
    SelectComplete,
    AwardOncomplete,
    BuyComplete,
    BuyFail,
    UserDataUpdate,
    UI_Para,
    PayFail,
    PayComplete,
    StartPay,
    ClientC2C_end,
}
