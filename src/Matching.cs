/*
 * Simulates matchmaking by filling a grid of icon slots. The player's own hero takes the first
 * slot. Random heroes then arrive in a random number of rounds that together span a random total
 * time, and the scene changes after the last round. Two coroutine managers run the schedule: one
 * runs the round timer, and the other runs the per-round arrivals. Both share the countdown fields
 * allTime, times and allPlayer, together with the first-call flags.
 */
using UnityEngine;
using System.Collections;
using Server;
using System.Collections.Generic;
using System.Timers;
using MiniJSON;
using peldevio.toywar;

public class Matching : BaseView<Matching>
{
    public GameObject grid;
    public GameObject btn_close;
    public UILabel currentNum;
    //英雄数
    int heroNum = 0;
    Configs mConfigs;
    CoroutineManager mCoroutineManager;
    CoroutineManager mCoroutineAddPlayer;
    List<UISprite> iconGroup;
    int allTime;
    int times;
    bool isTimefirst = true;
    bool isPlayerfirst = true;
    /// <summary>
    /// The number of other players to add across all rounds.
    /// </summary>
    int allPlayer = 19;

    public Matching()
    {
        mCoroutineManager = new CoroutineManager();
        mCoroutineAddPlayer = new CoroutineManager();
        iconGroup = new List<UISprite>();
        WinResCfg = new WinResurceCfg(false, false, "UI/Matching/Matching");
    }

    public override void Init()
    {
        base.Init();
        // Resets all per-match state, so each Init starts from the same counts and an empty slot
        // list.
        iconGroup.Clear();
        isTimefirst = true;
        isPlayerfirst = true;
        allPlayer = 19;
        heroNum = 0;
        mConfigs = ConfigManager.instance.configs;
        MainCSharp._instance.InitLanguage(transform);
        grid = transform.Find("MatchingPanel/grid").gameObject;
        currentNum = transform.Find("MatchingPanel/panelframe/Label2/current").GetComponent<UILabel>();
        btn_close = transform.Find("MatchingPanel/close").gameObject;

        UIEventListener.Get(btn_close).onClick = OnCloseWin;
        GetIcon();
        GetSelfSelect();
        mCoroutineManager.StartCoroutine(AddHero());
    }

    public void GetIcon()
    {
        // Collects grid/order1/info, order2/info, and so on, stopping at the first missing index.
        // The list order is therefore the fill order.
        int i = 1;
        while (true)
        {
            if (grid.transform.Find("order" + i) != null)
            {
                UISprite sprite = grid.transform.Find("order" + i + "/info").GetComponent<UISprite>();
                iconGroup.Add(sprite);
            }
            else
            {
                break;
            }
            i++;
        }
    }

    public void GetSelfSelect()
    {
        // Scans hero ids 1, 2, 3 and so on until it finds the model marked isusing. The loop has
        // no other exit, so one in-use hero is required, as is at least one slot.
        int i = 1;
        while (true)
        {
            var model = UserModel.instance.getheromodel(i.ToString());
            if (model != null && model.isusing)
            {
                iconGroup[0].spriteName = mConfigs.GetPlayerIcon(i.ToString());
                // Each filled slot is removed from the front of the list, so iconGroup[0] is
                // always the next empty slot.
                iconGroup.Remove(iconGroup[0]);
                currentNum.text = (++heroNum).ToString();
                break;
            }
            i++;
        }
    }

    public void AddHero(int num)
    {
        for(int i = num;i>=1;i--)
        {
            // Picks a random hero id from 1 to 10, because the integer Range excludes its upper
            // bound.
            string Id = Random.Range(1, 11).ToString();
            // Once every slot is filled, any remaining arrivals are dropped.
            if(iconGroup.Count == 0)
            {
                return;
            }
            iconGroup[0].spriteName = mConfigs.GetPlayerIcon(Id);
            iconGroup.Remove(iconGroup[0]);
            currentNum.text = (++heroNum).ToString();
        }
    }

    public void OnCloseWin(GameObject go)
    {
        AudioMgr.Instance.Play_UI("BG_Click", 1f, null);
        // With skipMatching set, closing the window jumps straight to the scene change. Either
        // way, both schedules stop.
        if (MainCSharp._instance.skipMatching)
            ChangeScene();
        else
            CtrlManager.CloseWindow("Matching");
        mCoroutineManager.StopAllCoroutine();
        mCoroutineAddPlayer.StopAllCoroutine();
    }
    IEnumerator AddHero()
    {
        // The total wait is 8–12 seconds, spread over 5–8 rounds.
        allTime = Random.Range(8,13);
        times = Random.Range(5,9);
        Debug.Log(allTime +"  "+times);
        while (times != 0)
        {

            yield return new WaitForSeconds(WaitTime());
            mCoroutineAddPlayer.StartCoroutine(UpdateAddPlayer());
            times--;
        }
        // This condition is already true once the loop ends, so the scene always changes 0.2 s
        // after the last round.
        if(times == 0)
        {
            yield return new WaitForSeconds(0.2f);
            ChangeScene();
        }
    }
    
    public void ChangeScene()
    {
        // Lets the Lua MainViewCtrl perform the scene change, then closes this window.
        LuaScriptMgr.Instance.CallLuaFunction("MainViewCtrl.ChangeScene");
        CtrlManager.CloseWindow("Matching");
    }

    IEnumerator UpdateAddPlayer()
    {
        // Each round adds the counted players one by one, 0.01–0.2 s apart.
        int num = MatchingPlayer();
        while(num != 0)
        {
            yield return new WaitForSeconds(Random.Range(0.01f, 0.2f));
            AddHero(1);
            num--;
        }
    }

    public int WaitTime()
    {
        int Random_Num = 0;
        if(isTimefirst)
            {
                isTimefirst = false;
                // The first round waits 1 or 2 seconds. A later round waits between 1 and allTime
                // - times, which leaves at least one second for each remaining round. The last
                // round (times == 1) takes whatever remains. For example, with allTime 10 and
                // times 5, the waits could be 2, 3, 2, 1, 2, which sum to 10.
                Random_Num = Random.Range(1, 3);
                allTime -= Random_Num;
                return Random_Num;
            }
            else
            {
                if (times == 1)
                    return allTime;
                else
                {
                    Random_Num = Random.Range(1, allTime - times + 1);
                    allTime -= Random_Num;
                    return Random_Num;
                }
            }
    }

    public int MatchingPlayer()
    {
        int Random_Num = 0;
        if (isPlayerfirst)
        {
            isPlayerfirst = false;
            // Uses the same scheme as WaitTime but applied to allPlayer, starting at 19. The first
            // round brings 1–5 players, middle rounds bring 1 to allPlayer - times, and the last
            // round brings the remainder. It reads the shared times counter.
            Random_Num = Random.Range(1, 6);
            allPlayer -= Random_Num;
            return Random_Num;
        }
        else
        {
            if (times == 1)
                return allPlayer;
            else
            {
                Random_Num = Random.Range(1, allPlayer - times + 1);
                allPlayer -= Random_Num;
                return Random_Num;
            }
        }
    }
}
