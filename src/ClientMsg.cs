/// <summary>
/// Messages of the C# side. They share the GameMessageType.Client table with ClientC2C, ClientC2S
/// and the StateBase handler ids (0-3, 20000-20003), so each enum keeps to its own range.
/// </summary>
public enum ClientMsg
{
    ClientMsg_begin = 1000,
    AssetBundleUpdating,
    AssetBundleUpdateComplete,
    Client_Progress_Change,
    SceneLoadComplete,
    NOTICEVIEW,
    CLOSE_NOTICE_VIEW,
    Request_VoiceInfo,
    SdkPay,
    MSG_UPDATE_COINS,
    OnChooseHeroComplete,
    OnSelectHeroComplete,
    OnBuyComplete,
    OnBuyFailed,
    OnEnterGameComplete,
    OnPostBattleSuccess,
}
