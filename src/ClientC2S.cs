/// <summary>
/// Client-to-server requests that Lua registers and dispatches (ClientC2SWrap). Same table as
/// ClientMsg, so the range starts at 3000.
/// </summary>
public enum ClientC2S
{
    ClientC2S_begin = 3000,
    LoginView_GetAllServerInfo,
    RequestLogin,
    SelectRoleView_CreateRole,
    ChangeServer,
    MapSwitch,
    GetEquipInfo,
    ClientC2S_end,
}
