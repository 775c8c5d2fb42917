/*
 * Runs the end-of-battle result state. Entering it sets the game-over state, registers handlers
 * for the result enum and opens the FightResult window. S2CList builds a battle record from the
 * player group of the shared FightResult singleton, commits it over RPC, writes the returned
 * reward amounts back into that group, and then dispatches OnPostBattleSuccess. GetPlayerList
 * sorts that shared list in place, so later index-based reads (RankCount, the reward callback) see
 * the sorted order. RankCount and SelfCount send analytics events, and HaveCrown scans the group
 * for a crowned player.
 */
using Com.Game.Data;
using Com.Game.Manager;
using Com.Game.Message;
using Com.Game.Module;
using SolvaLio;
using peldevio.toywar;
using net.telnomex.app.rpc;
using System;
using System.Collections.Generic;
using UnityEngine;

public class State_result : StateBase
{
    public enum StateBase_Func_result
    {
        OnConnected_master = 20000,
        OnDisconnected_master = 20001,
        OnConnected_game = 20002,
        OnDisconnected_game = 20003
    }

    /// <summary>
    /// Set by the constructor, so it holds the most recently constructed state.
    /// </summary>
    public static State_result Instance;

    public State_result() : base("State_result")
    {
        State_result.Instance = this;
    }

    public void S2CList()
    {
        BattleNB battle = new BattleNB();
        battle.confId = Data.map;
        // The callback below writes reward k into playerGroup[k], so it relies on cb.players
        // coming back in the same order as this sorted list.
        List<PlayerResult> playerList = this.GetPlayerList();
        battle.players = new BattlePlayerNB[playerList.Count];
        for (int i = 0; i < playerList.Count; i++)
        {
            PlayerResult playerResult = playerList[i];
            battle.players[i] = new BattlePlayerNB();
            battle.players[i].id = playerResult.uid;
            battle.players[i].rank = playerResult.rank;
            battle.players[i].userId = playerResult.userId;
            battle.players[i].score = playerResult.credit;
            battle.players[i].skill = playerResult.skillCount;
            battle.players[i].kill = playerResult.kill;
        }
        // In SP mode the rank is replaced by the sorted position: the first player gets rank 0,
        // the next gets 1, and so on.
        if (Data.mode == EGameMode.SP)
        {
            for (int j = 0; j < battle.players.Length; j++)
            {
                battle.players[j].rank = j;
            }
        }
        MainCSharp.instance.rpc.battleService.begin_commit(battle).whenCompleted(delegate (BattleNB cb)
        {
            PlayerResult[] array = new PlayerResult[cb.players.Length];
            for (int k = 0; k < cb.players.Length; k++)
            {
                BattlePlayerNB battlePlayerNB = cb.players[k];
                PlayerResult playerResult = array[k] = new PlayerResult();
                // Reward fields are filled only for players with at least one material. Other
                // array entries and group entries keep their existing values.
                if (battlePlayerNB.materials.Length > 0)
                {
                    if (battlePlayerNB.userId.Equals(UserModel.instance.id))
                    {
                        UserModel.instance.addmaterial("gold", battlePlayerNB.materials[0].num);
                    }
                    playerResult.allgold = battlePlayerNB.materials[0].num;
                    playerResult.rankgold = battlePlayerNB.rankMaterials[0].num;
                    playerResult.killgold = battlePlayerNB.killMaterials[0].num;
                    // The skill reward is stored in skillCount here and in skillgold on the shared
                    // group.
                    playerResult.skillCount = battlePlayerNB.skillMaterials[0].num;
                    SolvaLio.Singleton<FightResult>.Instance.playerGroup[k].allgold = playerResult.allgold;
                    SolvaLio.Singleton<FightResult>.Instance.playerGroup[k].rankgold = playerResult.rankgold;
                    SolvaLio.Singleton<FightResult>.Instance.playerGroup[k].killgold = playerResult.killgold;
                    SolvaLio.Singleton<FightResult>.Instance.playerGroup[k].skillgold = playerResult.skillCount;
                }
            }
            GameMessage message = GameMessageManager.GetMessage(ClientMsg.OnPostBattleSuccess, null, 0f);
            GameMessageManager.DispatchMsg(message);
        }, delegate (Ice.Exception excb)
        {
            Debug.Log(excb.Message);
        });
    }

    public List<PlayerResult> GetPlayerList()
    {
        // Sorting ascending and then reversing gives descending order. Example: uncrowned credits
        // 5 and 9 plus crowned credit 3 sort to 5, 9, 3(crown) and reverse to 3(crown), 9, 5.
        SolvaLio.Singleton<FightResult>.Instance.playerGroup.Sort(new Comparison<PlayerResult>(this.compaire));
        SolvaLio.Singleton<FightResult>.Instance.playerGroup.Reverse();
        return SolvaLio.Singleton<FightResult>.Instance.playerGroup;
    }

    public int GetSelfUID()
    {
        return SolvaLio.Singleton<FightResult>.Instance.playerUID;
    }

    /// <summary>
    /// A crowned player always sorts above an uncrowned one, whatever their credit; otherwise
    /// credit decides.
    /// </summary>
    private int compaire(PlayerResult a, PlayerResult b)
    {
        if (a.haveCrown != b.haveCrown)
        {
            return a.haveCrown ? 1 : -1;
        }
        return a.credit.CompareTo(b.credit);
    }

    public void RankCount()
    {
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        // Looks at up to the first three entries and stops early when the group is shorter.
        for (int i = 0; i < 3; i++)
        {
            if (i >= SolvaLio.Singleton<FightResult>.Instance.playerGroup.Count)
            {
                break;
            }
            int configId = SolvaLio.Singleton<FightResult>.Instance.playerGroup[i].configId;
            // An out-of-range configId is skipped, which leaves a gap in the Hero numbering.
            if (configId < Data.shopitems.Length)
            {
                string key = Data.shopitems[configId];
                SysGameItemsVo gameItemData = BaseDataMgr.instance.GetGameItemData(key);
                dictionary.Add("Hero" + (i + 1), gameItemData);
                // The event fires inside the loop with the growing dictionary, so up to three
                // events go out, carrying one, two and three entries.
                TalkingDataGA.OnEvent("State_Rank_First3hero", dictionary);
            }
        }
    }

    public void SelfCount(int value)
    {
        Dictionary<string, object> dictionary = new Dictionary<string, object>();
        dictionary.Add("Reward_Gold", value);
        TalkingDataGA.OnEvent("State_GameOver_PlayerReward", dictionary);
    }

    public override void OnEnter()
    {
        GameManager.SetGameState(GameState.Game_Over);
        // Paired with UnregistHandler in OnExit.
        this.RegistHandler(typeof(State_result.StateBase_Func_result));
        CtrlManager.OpenWindow("FightResult", null);
    }

    public override void OnExit()
    {
        this.UnregistHandler();
    }

    public override void OnUpdate(long delta = 0L)
    {
        base.OnUpdate(delta);
    }

    public bool HaveCrown()
    {
        IGameMode game = ACSingleton<GameModeMgr>.instance.game;
        bool result = false;
        // Stops at the first crowned entry and returns false for an empty group.
        for (int i = 0; i < SolvaLio.Singleton<FightResult>.Instance.playerGroup.Count; i++)
        {
            if (SolvaLio.Singleton<FightResult>.Instance.playerGroup[i].haveCrown)
            {
                result = true;
                break;
            }
        }
        return result;
    }
}
