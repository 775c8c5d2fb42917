/*
 * Holds end-of-match data. PlayerResult carries one player's figures (rank, kills, score and gold
 * breakdown), and FightResult is the result view that, after base initialisation, calls
 * State_result.Instance.S2CList.
 */
using UnityEngine;
using peldevio.toywar;
using System.Collections.Generic;
using peldevio.common;
using peldevio.login;

public class PlayerResult
{
    public int uid;
    public int kill;
    public string name;
    public int configId;
    public int score;
    public string userId;

    public int rank;
    public int allgold;
    public int rankgold;
    public int killgold;
    public int skillgold;
    public bool alive;
    public int skillCount;
    public bool haveCrown;

    public int credit;
};

public class FightResult : BaseView<FightResult>
{
    public static FightResult Inst;
    UILabel goldnum;
    GameObject btn_back;
    GameObject again;
    GameObject order;
    UIGrid grid;
    public int playerUID;

    /// <summary>
    /// Per-player results; the constructor starts the list empty.
    /// </summary>
    public List< PlayerResult> playerGroup;
    public FightResult()
    {
        playerGroup = new List<PlayerResult>();
        // Unlike the fight HUD, this view passes true as the first resource flag.
        WinResCfg = new WinResurceCfg(true, false, "UI/FightMainView/FightResult");
        Inst = this;
    }
    public override void Init()
    {
        base.Init();
        State_result.Instance.S2CList();
    }
}
