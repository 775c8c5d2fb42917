/*
 * Drives the in-match HUD. Init looks up every widget under the view's transform, starts repeating
 * coroutines on a CoroutineManager, and wires the dash, chop and voice buttons. Every half second,
 * StartRef refreshes either the SP ranking rows or the BR remaining-player count. GameTime redraws
 * the countdown labels every 0.2 seconds from the game mode's time and crownTime. Public methods
 * update the experience bar, level label, skill icons, effects and death countdown, and button
 * presses go out through the static OnPressDash and OnPressChop events. Init must run before any
 * refresh, because the widget fields stay null until then; Destroy stops all coroutines.
 */
using UnityEngine;
using System.Collections;
using peldevio.toywar;
using System.Collections.Generic;
using DG.Tweening;
using System;
using peldevio.common;
using System.Linq;

public class FightMainView : BaseView<FightMainView>
{
    /// <summary>
    /// Signature of the static press events; isPress is true on press-down and false on release.
    /// </summary>
    public delegate void PressHandler(bool isPress);
    /// <summary>
    /// Set by the constructor, so it refers to the most recently constructed view.
    /// </summary>
    public static  FightMainView Inst;
     /// <summary>
     /// Six ranking rows. player01 to player05 (indexes 0 to 4) show the top five players, and
     /// player06 (index 5) shows the local player's own rank, name and score.
     /// </summary>
     PlayerInfo player01;
     PlayerInfo player02;
     PlayerInfo player03;
     PlayerInfo player04;
     PlayerInfo player05;
     PlayerInfo player06;
     /// <summary>
     /// Filled by Init in row order, so index i maps to the Ranking/List0(i+1) object.
     /// </summary>
     List<PlayerInfo> playerInfo;
     GameObject      useAttack;
     GameObject ranking;
     GameObject battePanel;
     GameObject dirEasytouch;
     GameObject skill_dash;
     GameObject skill_chop;
     GameObject voice2;
     GameObject face;
     GameObject skillList;
    UILabel minlabel;
    UILabel seclabel;
    UISprite skill_dashSpr;
    UISprite skill_chopSpr;
    UILabel minute;
    UILabel second;
    UILabel division;
    UILabel remainNum;
    State_gaming   state;
    GameObject       effect_chop;
     UISlider expSlider;
     UILabel levelNum;
    Task hideTask;
     Configs mConfigs;
    Tween        tween;
     GameObject       deadPanel;
     UISprite         birthTime;
     UISprite         background;
     GameObject      objvoice;
     GameObject btn_voice;
    GameObject timePanel;
    GameObject brtimePanel;
    GameObject tipInfo;
    UILabel tiplabel;
    /// <summary>
    /// Total crown countdown in seconds, read from config in Init; GameTime subtracts the game's
    /// crownTime from it.
    /// </summary>
    int                allReTime;
    UISprite voice;
    UISprite headicon;
    /// <summary>
    /// Top of the sorted ranking after each refresh; it keeps its last value while the list is
    /// empty.
    /// </summary>
    public static ObjBehavior firstPlayer = null;
    public static ObjBehavior lastHurtPlayer = null;
    /// <summary>
    /// Shared static list that refreshRanking rebuilds from heroes whose _obj is loaded, then sorts
    /// best-first.
    /// </summary>
    public static List<ObjBehavior> PlayerList = new List<ObjBehavior>();
    UISprite crownIcon;
    /// <summary>
    /// Skill icon sprites, one per child of SkillLists/Grid, in child order.
    /// </summary>
    List<UISprite>  mSkillList ;
    CoroutineManager  mCoroutineManager;
    ParticleSystem effchop;
    /// <summary>
    /// Last crown holder seen by refreshRanking; when it changes, the crown tip coroutine runs
    /// again.
    /// </summary>
    ObjBehavior objbeh;
    /// <summary>
    /// Only builds the data holders and the resource config; widget lookup waits for Init.
    /// </summary>
    public FightMainView()
    {
        player01 = new PlayerInfo();
        player02 = new PlayerInfo();
        player03 = new PlayerInfo();
        player04 = new PlayerInfo();
        player05 = new PlayerInfo();
        player06 = new PlayerInfo();
        playerInfo = new List<PlayerInfo>();
        mSkillList = new List<UISprite>();
        mCoroutineManager = new CoroutineManager();
        WinResCfg = new WinResurceCfg(false, false, "UI/FightMainView/FightMainView");
        Inst = this;
    }

    IGameMode mGame;
    /// <summary>
    /// Hides every skill icon, then shows the first n icons for the player's n skills, setting each
    /// one's sprite to the matching skill's icon name. Null or non-player objects are ignored.
    /// Example: with four icons and two skills, icons 0 and 1 show and icons 2 and 3 stay hidden.
    /// </summary>
    public void RefreshSkillList(ObjBehavior ob)
    {
        if (ob == null || !ob.isPlayer)
            return;
        var skillList = ob.mSkills;
        for (var i = 0; i <= mSkillList.Count - 1; i++)
        {
            mSkillList[i].gameObject.SetActive(false);
        }

        for (var i = 0; i <= skillList.Count - 1; i++)
        {
            mSkillList[i].gameObject.SetActive(true);
            mSkillList[i].spriteName = skillList[i].GetIconName();
        }
    }
    public override void Init()
    {
        base.Init();
        // The current state is cast directly, so a state that is not State_gaming throws
        // InvalidCastException here.
        state = (State_gaming)StateManager.Instance.getCurrentState();
		// Each start overwrites hideTask, so it ends up holding the last task started.
		hideTask = mCoroutineManager.StartCoroutine(StartRef(), true);
        hideTask = mCoroutineManager.StartCoroutine(GameTime(), true);
        // Only BR starts the timed poison tip here; SP shows its crown tip from refreshRanking
        // when the crown holder changes.
        if (Data.mode == EGameMode.BR)
        {
            hideTask = mCoroutineManager.StartCoroutine(ShowPoisonInfo(), true);
        }
		playerInfo.Add( player01);
		playerInfo.Add( player02);
		playerInfo.Add( player03);
		playerInfo.Add( player04);
		playerInfo.Add( player05);
		playerInfo.Add( player06);
        mSkillList.Clear();
		var skillLists = transform.Find("SkillLists/Grid");
		skillList = transform.Find("SkillLists").gameObject;
		for(var i =0 ; i < skillLists.childCount ; i++){
		UISprite _sprite = skillLists.GetChild(i).gameObject.GetComponent<UISprite>();
		mSkillList.Add(_sprite);
		}
		
		Data.MainCamera = Camera.main;
		// The UI camera is taken from the view's grandparent transform.
		Data.UICamera = transform.parent.parent.GetComponent<Camera>();
		mConfigs= ConfigManager.instance.configs;
		player01.parent = transform.Find("Ranking/List01").gameObject;
		player02.parent = transform.Find("Ranking/List02").gameObject;
		player03.parent = transform.Find("Ranking/List03").gameObject;
		player04.parent = transform.Find("Ranking/List04").gameObject;
		player05.parent = transform.Find("Ranking/List05").gameObject;
		player06.parent = transform.Find("Ranking/List06").gameObject;
		player01.name = transform.Find("Ranking/List01/name").GetComponent<UILabel>();
		player02.name = transform.Find("Ranking/List02/name").GetComponent<UILabel>();
		player03.name = transform.Find("Ranking/List03/name").GetComponent<UILabel>();
		player04.name = transform.Find("Ranking/List04/name").GetComponent<UILabel>();
		player05.name = transform.Find("Ranking/List05/name").GetComponent<UILabel>();
		player06.name = transform.Find("Ranking/List06/name").GetComponent<UILabel>();
		player01.score = transform.Find("Ranking/List01/score").GetComponent<UILabel>();
		player02.score = transform.Find("Ranking/List02/score").GetComponent<UILabel>();
		player03.score = transform.Find("Ranking/List03/score").GetComponent<UILabel>();
		player04.score = transform.Find("Ranking/List04/score").GetComponent<UILabel>();
		player05.score = transform.Find("Ranking/List05/score").GetComponent<UILabel>();
		player06.score = transform.Find("Ranking/List06/score").GetComponent<UILabel>();
		// Only the sixth row gets a rank label; the top five rows show name and score only.
		player06.ranking = transform.Find("Ranking/List06/num").GetComponent<UILabel>();

        brtimePanel = transform.Find("BrTime").gameObject;
        tipInfo = transform.Find("TipInfo").gameObject;
        tiplabel = transform.Find("TipInfo/info").GetComponent<UILabel>();
        //皇冠
        crownIcon = transform.Find("Ranking/List01/bg").GetComponent<UISprite>();
        remainNum = transform.Find("BattlePanel/num").GetComponent<UILabel>();
        timePanel = transform.Find("Time").gameObject;
        headicon = transform.Find("HeadIcon/Sprite").GetComponent<UISprite>();
        voice2 = transform.Find("BtnGroup/Voice2").gameObject;
        face = transform.Find("BtnGroup/Face").gameObject;
        objvoice = transform.Find("BtnGroup/Voice").gameObject;
        btn_voice = transform.Find("BtnGroup/Voice/btn_voice").gameObject;
        voice = transform.Find("BtnGroup/Voice/btn_voice/Sprite").GetComponent<UISprite>();
        division = transform.Find("Time/division").GetComponent<UILabel>();
        minute = transform.Find("Time/time_minute").GetComponent<UILabel>();
        second = transform.Find("Time/time_second").GetComponent<UILabel>();
        minlabel = transform.Find("BrTime/time_minute").GetComponent<UILabel>();
        seclabel = transform.Find("BrTime/time_second").GetComponent<UILabel>();
		effect_chop	 = transform.Find("UseAttack/chop/anniu_xuanfengzhan").gameObject;
        effchop = effect_chop.transform.Find("zong").GetComponent<ParticleSystem>();
        expSlider = transform.Find("LevelGroup").GetComponent<UISlider>();
		useAttack = transform.Find("UseAttack").gameObject;
		ranking = transform.Find("Ranking").gameObject;
		battePanel = transform.Find("BattlePanel").gameObject;
		//摇杆设置
		dirEasytouch = transform.Find("EasyTouch").gameObject;
		skill_dash = transform.Find("UseAttack/dash").gameObject;
		skill_chop = transform.Find("UseAttack/chop").gameObject;
		skill_chopSpr = transform.Find("UseAttack/chop").GetComponent<UISprite>();
		skill_dashSpr = transform.Find("UseAttack/dash").GetComponent<UISprite>();
		levelNum = transform.Find("LevelGroup/levelInfo/num").GetComponent<UILabel>();
		deadPanel	 = transform.Find("DeadPanel").gameObject;
		birthTime	 = transform.Find("DeadPanel/BirthTime").GetComponent<UISprite>();
		background = transform.Find("DeadPanel/background").GetComponent<UISprite>();
		// The string key passed to config is used as given.
		allReTime = (int)mConfigs.GetCrownTime("3");
		// Press and release on the two skill buttons are forwarded as static events.
		UIEventListener.Get(skill_dash).onPress=UseDash;
		UIEventListener.Get(skill_chop).onPress=UseChop;
        UIEventListener.Get(btn_voice).onClick = OnBtnVoice;
        division.color = Color.white;
        minute.color = Color.white;
        second.color = Color.white;
        mGame = ACSingleton<GameModeMgr>.instance.game;
        // The dash button is shown only when the current game mode allows dash.
        skill_dash.SetActive(mGame.dashEnable);
        // SP shows the ranking rows; any other mode shows the remaining-player panel instead.
        if (Data.mode == EGameMode.SP)
        {
            ranking.SetActive(true);
            battePanel.SetActive(false);
        }
        else
        {
            ranking.SetActive(false);
            battePanel.SetActive(true);
        }

        MainCSharp._instance.InitLanguage(transform);

    }
    //----------------------按钮相关--------------------------------------
    bool voiceenable = true;
    /// <summary>
    /// 按钮语音
    /// </summary>
    /// <param name="go"></param>
    public void OnBtnVoice(GameObject go)
    {
        // Does nothing when the current state is not State_gaming. The first click turns voice off
        // and swaps the button sprite; the next click turns it back on.
        State_gaming game = StateManager.Instance.getCurrentState() as State_gaming;
        
        if (game == null)
            return;
        if (voiceenable)
        {
            game.OpenVoice(false);
            voiceenable = false;
            voice.spriteName = "maikefeng3";
        }
        else
        {
            game.OpenVoice(true);
            voiceenable = true;
            voice.spriteName = "maikefeng2";
        }
    }
    public void PlayEffectChop(bool isPlay)
    {
        // Returns early until Init has found the chop sprite. While isPlay is true, the particle
        // effect shows with the active sprite; otherwise the idle sprite returns and the effect
        // hides.
        if (skill_chopSpr == null) return;
        if (isPlay)
        {
            effchop.gameObject.SetActive(true);
            skill_chopSpr.spriteName = "Swoosh";
        }
        else
        {
            skill_chopSpr.spriteName = "btn_xuanfeng02";
            effchop.gameObject.SetActive(false);
        }
    }
    public void PlayDash(bool isPlay)
    {
        // Returns early until Init has found the dash sprite; otherwise it swaps between the
        // active and idle sprites.
        if (skill_dashSpr == null) return;
        if (isPlay)
        {
            skill_dashSpr.spriteName = "windChop";
        }
        else {
            skill_dashSpr.spriteName = "windChop2";
        }
    }
    public static event PressHandler OnPressDash;
    public void UseDash(GameObject go, bool isPress)
    {
        // The event is raised directly, so a handler must be subscribed before the button can be
        // pressed.
        OnPressDash(isPress);
    }
    public static event PressHandler OnPressChop;
    public void UseChop(GameObject go, bool isPress)
    {
        // Same rule as dash: a handler must be subscribed before the chop button is pressed.
        OnPressChop(isPress);
        
    }
    /// <summary>
    /// Puts the crown holder last and otherwise orders by ascending credit, counting ties as
    /// greater. refreshRanking reverses the result, so the crown holder comes first and higher
    /// credit follows. Example: credits 5 and 9 with no crown sort as 5, 9 and end up 9, 5.
    /// </summary>
    int compaire(ObjBehavior a, ObjBehavior b)
    {
        if (mGame.crownPlayer == a)
            return 1;
        if (mGame.crownPlayer == b)
            return -1;
        return (a.credit >= b.credit) ? 1 : -1;
    }
    /// <summary>
    /// Rebuilds PlayerList from loaded heroes, updates the crown icon, sorts best-first, fills up
    /// to five rows plus the local player's row, then refreshes the local skill icons. It returns
    /// early when the mode or hero list is missing or empty, leaving the rows as they were.
    /// </summary>
    public void refreshRanking()
    {
        if (mGame == null)
            return;
        if (mGame.heroes == null)
            return;
        if (mGame.heroes.Count <= 0)
            return;
        //获取有效玩家（已经加载出来的玩家）
        PlayerList.Clear();
        for (int i = 0; i < mGame.heroes.Count; i++)
        {
            if (mGame.heroes[i]._obj != null)
            {
                PlayerList.Add(mGame.heroes[i]);
            }
        }
        bool haveCrown = false;
        // When the crown holder is among the loaded players and differs from the one seen last
        // time, the crown tip coroutine starts again.
        for (int i = 0; i < PlayerList.Count; i++)
        {
            if (PlayerList[i] == mGame.crownPlayer)
            {
                haveCrown = true;
                if (objbeh != mGame.crownPlayer)
                {
                    objbeh = mGame.crownPlayer;
                    mCoroutineManager.StartCoroutine(ShowPoisonInfo(), true);
                }
                break;
            }
        }
        // The first row's icon swaps sprite and size depending on whether a loaded player holds
        // the crown: 43x50 with the crown, 36x42 without.
        if (haveCrown)
        {
            crownIcon.spriteName = "nangua";
           crownIcon.width = 43;
            crownIcon.height = 50;
        }
        else {
           crownIcon.spriteName = "img_rankon";
            crownIcon.width = 36;
            crownIcon.height = 42;
        }
        PlayerList.Sort(compaire);
        PlayerList.Reverse();

        if (PlayerList.Count > 0)
        {
            firstPlayer = PlayerList[0];
        }
        // With fewer than five players, rows 0 to Count-1 show and rows Count to 4 hide; for
        // example, three players hide rows 3 and 4. This branch never touches the sixth row, while
        // five or more players show all six rows.
        if (PlayerList.Count < 5)
        {
            for (int i = 0; i < PlayerList.Count; i++) {
                    playerInfo[i].parent.SetActive(true);
            }
            for (int i = 4; i >= PlayerList.Count; i--) {
                playerInfo[i].parent.SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < playerInfo.Count; i++)
            {
                playerInfo[i].parent.SetActive(true);

            }
        }

        // Only the top five names and scores are written; rows past PlayerList.Count keep their
        // old text but were hidden above.
        for (int i = 0; i < 5; i++)
        {
            if (i < PlayerList.Count)
            {
				playerInfo[i].name.text = PlayerList[i].battleObj._username;
                playerInfo[i].score.text = ((int)PlayerList[i].GetAllExp()).ToString();
            }
            
        }
			// The local player's rank is the 1-based position whose uid string matches. If the
			// local player is not in PlayerList, the rank label keeps its old value.
			for (int i = 0; i < PlayerList.Count; i++)
			{
                if (mGame.player != null)
				{
					if(PlayerList[i].battleObj._uid.ToString() ==mGame.player.battleObj._uid.ToString() )
					{
						playerInfo[5].ranking.text = (i+1).ToString(); 
					}
				}
			}
        //玩家总排行
        if (mGame.player != null)
        {
            playerInfo[5].name.text = mGame.player.battleObj._username;
            playerInfo[5].score.text = ((int)mGame.player.GetAllExp()).ToString();
            headicon.spriteName = mConfigs.GetPlayerIcon(mGame.player.battleObj._confId.ToString()).ToString();
        }
        if (mGame.player != null)
            RefreshSkillList(mGame.player);
    }
    /// <summary>
    /// Counts heroes that are loaded and still on battle and writes that count to the BR panel. The
    /// mode is cast to GameModeBR, so any other mode throws InvalidCastException here.
    /// </summary>
    public void RefreshPlayerNum()
    {
        GameModeBR game = (GameModeBR)ACSingleton<GameModeMgr>.instance.game;
        int num = 0;
        if (game.heroes != null)
        {
            for (int i = 0; i < game.heroes.Count; i ++)
            {
                if (game.heroes[i]._obj != null&&  game.heroes[i].state.IsOnBattle() )
                    num++;
            }
        }
        if (mGame.player != null)
        {
            RefreshSkillList(mGame.player);
            headicon.spriteName = mConfigs.GetPlayerIcon(mGame.player.battleObj._confId.ToString()).ToString();
        }
        remainNum.text = num.ToString();
    }

    public int currentTime()
    {
        // Game time, truncated to whole seconds.
        return (int)mGame.time;
    }
    //游戏时间
    IEnumerator GameTime()
    {
        // Total match length in seconds from config, chosen by mode; it stays 0 in other modes.
        int allTime = 0;
        if (Data.mode == EGameMode.SP)
        {
            allTime = (int)mConfigs.GetTimePerGame("3");
        }
        else if (Data.mode == EGameMode.BR)
        {
            allTime = (int)mConfigs.GetTimePerGame("4");
        }


        // Redraws the remaining match time as minutes and seconds, with a leading zero on the
        // minutes and on seconds under 10. Example: allTime 300 and time 125.7 give 300 - 125 =
        // 175, shown as 02:55.
        while (true)
        {
            int _current = allTime- (int)mGame.time;
            int _minute = _current / 60;
            int _second = _current % 60;
            minute.text = "0" + _minute;
            if (_second < 10)
            {
                second.text = "0" + _second;
            }
            else
            {
                second.text = _second.ToString();
            }
            // In the last 30 seconds, the labels turn red on even values and white on odd ones, so
            // they blink as each second passes.
            if(_current <= 30)
            {
                if (_current % 2 == 0)
                {
                    division.color = Color.red;
                    minute.color = Color.red;
                    second.color = Color.red;
                }
                else
                {
                    division.color = Color.white;
                    minute.color = Color.white;
                    second.color = Color.white;
                }
            }


            // A crownTime of 0 shows placeholder marks. Otherwise the crown countdown is allReTime
            // minus crownTime; for example, 60 - 15 = 45 is shown as 00:45.
            int batTime = (int)mGame.crownTime;
            if (batTime == 0)
            {
                minlabel.text = "??";
                seclabel.text = "??";
            }
            else
            {
                int _reTime = allReTime - batTime;
                int _mintime = _reTime / 60;
                int _sectime = _reTime % 60;
                minlabel.text =  "0" + _mintime;
                if (_sectime < 10)
                {
                    seclabel.text = "0" + _sectime;
                }
                else
                {
                    seclabel.text = _sectime.ToString();
                }
            }

            yield return new WaitForSeconds(0.2f);
        }
    }
     IEnumerator ShowPoisonInfo()
     {
         // In BR, it waits until 30 seconds of game time have passed, then shows text entry 86 in
         // the saved language for 5 seconds; any other language leaves the label's earlier text.
         // In SP, it shows entry 85 for 4 seconds, with %s replaced by the crown holder's name, or
         // empty when there is none.
         if (Data.mode == EGameMode.BR)
         {
             // Yields once per pass until game time reaches 30 seconds.
             while (currentTime() < 30)
                 yield return true;
             tipInfo.SetActive(true);
             string str_language = PlayerPrefs.GetString("Language");
             if (str_language == "chinese")
             {
                 string _str = mConfigs.GetCNTex("86");
                 tiplabel.text = _str;
             }
             else if (str_language == "english")
             {
                 string _str = mConfigs.GetENTex("86");
                 tiplabel.text = _str;
             }
            yield return new WaitForSeconds(5f);
             tipInfo.SetActive(false);
         }
        else if (Data.mode == EGameMode.SP)
        {
            tipInfo.SetActive(true);
            string name = string.Empty;
            if (mGame.crownPlayer != null)
            {
                name = mGame.crownPlayer.battleObj._username;
            }
            tiplabel.text = mConfigs.GetTex("85", PlayerPrefs.GetString("Language"));
            tiplabel.text = tiplabel.text.Replace("%s", name);
            yield return new WaitForSeconds(4f);
            tipInfo.SetActive(false);
        }
    }

     IEnumerator StartRef()
     {
         // The wait comes before each refresh, so the first refresh happens half a second after
         // the loop starts.
         while (true)
         {
             yield return new WaitForSeconds(0.5f);
             if (Data.mode == EGameMode.SP)
             {
                 refreshRanking();
             }
             else if (Data.mode == EGameMode.BR)
             {
                 RefreshPlayerNum();
             }
         }
     }
    public void UseAttack(GameObject go)
    {
        Data.showBlood = false;
    }
    //进度条的 TWEEN 效果
    public void ChangeExpValue(ObjBehavior obj, float exp)
    {
        // Tweens the slider from its current value to exp divided by the experience needed for the
        // object's level. The tween lasts 0.4 seconds, or is instant when the target is 0.
        // Example: exp 30 with a level requirement of 120 tweens to 0.25.
        float time = 0;
        float start = expSlider.value;
        int end = (int)mConfigs.level.GetExp(obj.level);
        float target = exp / end;
        if (target == 0)
        {
            time = 0;
        }
        else
        {
            time = 0.4f;
        }
        tween = DOTween.To(() => start, x => start = x, target, time).OnUpdate(() => {
            expSlider.value = start;
        });

    }

    public void ChangeLevelNum(int value)
    {
        levelNum.text = value.ToString();
    }

    /// <summary>
    /// Hides the HUD and shows the dead panel, steps the countdown sprite through three images one
    /// second apart, then restores the HUD and hides the dead panel.
    /// </summary>
    public IEnumerator DeadWin()
    {
        ShowOrHide(false,true);
        birthTime.spriteName = "img_three";
        yield return new WaitForSeconds(1f);
        birthTime.spriteName = "img_two";
        yield return new WaitForSeconds(1f);
        birthTime.spriteName = "img_one";
        yield return new WaitForSeconds(1f);
        ShowOrHide(true,true);
        yield return true;
    }
    /// <summary>
    /// Shows or hides the fight HUD as a group. With deadShow true, the dead panel takes the
    /// opposite state of isShow; with deadShow false, it is hidden. Nothing happens until Init has
    /// found the dead panel, slider, attack group and ranking. In SP the ranking follows isShow and
    /// the battle panel stays hidden; BR does the reverse.
    /// </summary>
    public void ShowOrHide(bool isShow,bool    deadShow=true)
    {
        if (deadPanel != null && expSlider != null && useAttack != null && ranking!= null)
        {
            if (deadShow)
            {
                deadPanel.SetActive(!isShow);
            }
            else
            {
                deadPanel.SetActive(deadShow);
            }
            expSlider.gameObject.SetActive(isShow);
            useAttack.SetActive(isShow);
            if (Data.mode == EGameMode.SP)
            {
                ranking.SetActive(isShow);
                battePanel.SetActive(false);
            }
            else if (Data.mode == EGameMode.BR)
            {
                ranking.SetActive(false);
                battePanel.SetActive(isShow);
            }
            EasyTouchIsOn(isShow);
            
            objvoice.SetActive(isShow);
            voice2.SetActive(isShow);
            face.SetActive(isShow);
            headicon.gameObject.SetActive(isShow);
            timePanel.SetActive(isShow);
            skillList.SetActive(isShow);
            brtimePanel.SetActive(isShow);
        }
    }
    public override void Destroy()
    {
        // Coroutines stop before the base teardown, so the refresh loops no longer write to this
        // view's widgets.
        mCoroutineManager.StopAllCoroutine();
        base.Destroy();
    }
    void EasyTouchIsOn(bool isOn)
    {
            // Enables or disables the move joystick found under the EasyTouch object.
            dirEasytouch.transform.Find("MoveJoystick").GetComponent<EasyJoystick>().enable=isOn;
    }
 }
