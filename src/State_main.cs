/*
 * Runs the main menu. It switches to the Main scene and sends hero, wing and shop requests through
 * the RPC user and shop services. Each request completes asynchronously, and on success the
 * callback merges the returned user into UserModel, then dispatches client messages so listeners
 * can refresh. Errors are logged, and only a failed purchase also dispatches OnBuyFailed.
 * SendBuyIndex sends its analytics event right after issuing the request, without waiting for the
 * reply.
 */
using Com.Game.Data;
using Com.Game.Manager;
using Com.Game.Message;
using peldevio;
using peldevio.toywar;
using net.telnomex.app.rpc;
using System;
using System.Collections.Generic;
using UnityEngine;

public class State_main : StateBase
{
    public enum StateBase_Func_main
    {
        OnConnected_master = 20000,
        OnDisconnected_master = 20001,
        OnConnected_game = 20002,
        OnDisconnected_game = 20003
    }

    public State_main() : base("State_main")
    {
    }

    public override void OnEnter()
    {
        SceneManager.Instance.ChangeScene(SceneIndex.Main, false);
    }

    public void SendSelectWindIndex(int selindex)
    {
        Debug.Log("sendselectIndex  " + selindex);
        // The wing index is sent minus 25, so selindex 26 goes out as 1. Data.RoleIndex is not
        // changed, and the messages carry the current role index and the original selindex.
        MainCSharp.instance.rpc.userService.begin_chooseWing(selindex - 25).whenCompleted(delegate (UserNB user)
        {
            UserModel.instance.merge(user);
            GameMessage message = GameMessageManager.GetMessage(ClientMsg.OnChooseHeroComplete, Data.RoleIndex, 0f);
            GameMessageManager.DispatchMsg(message);
            GameMessage message2 = GameMessageManager.GetMessage(ClientMsg.OnBuyComplete, selindex, 0f);
            GameMessageManager.DispatchMsg(message2);
            Debug.Log("Completed");
        }, delegate (Ice.Exception excb)
        {
            Debug.Log(excb.Message);
        });
    }

    public void SendSelectIndex(int selindex)
    {
        Debug.Log("sendselectIndex  " + selindex);
        // Data.RoleIndex is updated only in the success callback, so a failed call leaves the old
        // role in place.
        MainCSharp.instance.rpc.userService.begin_chooseHero(selindex).whenCompleted(delegate (UserNB user)
        {
            UserModel.instance.merge(user);
            Data.RoleIndex = selindex;
            GameMessage message = GameMessageManager.GetMessage(ClientMsg.OnChooseHeroComplete, Data.RoleIndex, 0f);
            GameMessageManager.DispatchMsg(message);
            GameMessage message2 = GameMessageManager.GetMessage(ClientMsg.OnBuyComplete, selindex, 0f);
            GameMessageManager.DispatchMsg(message2);
            Debug.Log("Completed");
        }, delegate (Ice.Exception excb)
        {
            Debug.Log(excb.Message);
        });
        // Logged once the request is issued, not when it finishes.
        Debug.Log("sendselend.");
    }

    public void SendBuyIndex(int buyindex)
    {
        Debug.Log("sendbuyindex " + buyindex);
        // Quantity is fixed at 1. Success dispatches OnSelectHeroComplete and OnBuyComplete with
        // buyindex, and an error dispatches OnBuyFailed with 1.
        MainCSharp.instance.rpc.shopService.begin_buy(buyindex, 1).whenCompleted(delegate (UserNB user)
        {
            UserModel.instance.merge(user);
            GameMessage message = GameMessageManager.GetMessage(ClientMsg.OnSelectHeroComplete, buyindex, 0f);
            GameMessageManager.DispatchMsg(message);
            GameMessage message2 = GameMessageManager.GetMessage(ClientMsg.OnBuyComplete, buyindex, 0f);
            GameMessageManager.DispatchMsg(message2);
            Debug.Log("BuyCompleted");
        }, delegate (Ice.Exception excb)
        {
            Debug.Log(excb.Message);
            GameMessage message = GameMessageManager.GetMessage(ClientMsg.OnBuyFailed, 1, 0f);
            GameMessageManager.DispatchMsg(message);
        });
        // The event is recorded whatever the purchase outcome, and only when the index maps to a
        // known item with data.
        if (buyindex < Data.shopitems.Length)
        {
            string key = Data.shopitems[buyindex];
            SysGameItemsVo gameItemData = BaseDataMgr.instance.GetGameItemData(key);
            if (gameItemData != null)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("BuyHeroName", gameItemData.name);
                TalkingDataGA.OnEvent("State_Main_HeroBuy", dictionary);
            }
        }
    }

    public void SendGetShopData()
    {
        // The OnBuyComplete message carries this fixed 1 rather than an item index.
        int index = 1;
        // Re-sends the current hero choice to get fresh user data; the error callback is empty, so
        // failures produce no message.
        MainCSharp.instance.rpc.userService.begin_chooseHero(Data.RoleIndex).whenCompleted(delegate (UserNB user)
        {
            UserModel.instance.merge(user);
            GameMessage message = GameMessageManager.GetMessage(ClientMsg.OnBuyComplete, index, 0f);
            GameMessageManager.DispatchMsg(message);
            Debug.Log("updateCompleted");
        }, delegate (Ice.Exception excb)
        {
        });
    }

    public override void OnExit()
    {
        this.UnregistHandler();
    }

    public override void OnUpdate(long delta = 0L)
    {
        base.OnUpdate(delta);
    }
}
