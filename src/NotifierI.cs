using Ice;

using LuaInterface;

using net.telnomex.app.rpc;
using peldevio.toywar;
using UnityEngine;

/// <summary>
/// Receives server pushes that update player and battle state.
/// </summary>
public class NotifierI : NotifierDisp_
{
    public NotifierI() : base () 
    {}

    public override void updateUser_async(AMD_Notifier_updateUser cb__, UserNB nb, Current current__)
	{
        // The server is answered before the merge, so a failure while merging is not reported back
        // to it.
        cb__.ice_response();
        Debug.Log("Telnomex Start to UpdateUserAsync");
        // Coin display listeners are notified only after the user model holds the merged values.
        UserModel.instance.merge(nb);
        GameMessage msg = GameMessageManager.GetMessage(ClientMsg.MSG_UPDATE_COINS, 0, 0f);
        GameMessageManager.DispatchMsg(msg);
    }

	 public override void updateBattle_async(AMD_Notifier_updateBattle cb__, BattleNB nb, Current current__)
    {
         // The communicator's dispatcher runs this on the main thread already. The merge is queued
         // to run a frame later, once the battle scene's last loading step has opened
         // FightMainView: the heroes that the merge starts update it.
         peldevio.Loom.QueueOnMainThread(() => RoomModel.Instance.merge(nb));
         cb__.ice_response();
    }
}
