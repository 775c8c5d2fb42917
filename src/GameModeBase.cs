/*
 * Provides the lifecycle shared by every game mode. Begin subscribes the joystick and button
 * handlers, builds a fixed pool of hero objects, derives the spawn range and scene size from
 * DWorld, and registers OnPhysicsPost. From then on, OnPhysicsPost recomputes the match time and
 * ticks the behavior manager on each physics step. Update closes the loading window once the
 * player is in battle. End undoes the subscriptions, writes one PlayerResult per live hero into
 * FightResult and destroys the hero objects. Begin must run before any other member, and End
 * leaves heroes null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using peldevio.toywar;

public abstract class GameModeBase : IGameMode
{
    /// <summary>
    /// Static, so one counter is shared by all game mode instances and survives End.
    /// </summary>
    public static myFps mMyFps = new myFps();
    /// <summary>
    /// Read once, when the instance is constructed.
    /// </summary>
    protected Configs mConfigs = ConfigManager.instance.configs;
    private List<ObjBehavior> mHeroObjects;
    private FixedMath.Vector2F mSpawnRangeMin;
    private FixedMath.Vector2F mSpawnRangeMax;
    private FixedMath.Fix32 mTime;
    private ObjBehavior mPlayer;
    private RandomNum mRN;
    private bool mIsCloseLoading;
    public List<ObjBehavior> heroes{ get { return mHeroObjects; } }
    public RandomNum rn { get { return mRN; } set { mRN = value; } }
    public FixedMath.Fix32 time { get { return mTime; } }
    public ObjBehavior player { get { return mPlayer; } }
    public virtual FixedMath.Vector2F sceneMin { get { return FixedMath.Vector2F.Zero; } }
    public virtual FixedMath.Vector2F sceneMax { get { return mSceneSize; } }
    public virtual FixedMath.Fix32 ratioLifeMax { get { return FixedMath.Fix32.One; } }
    public virtual bool dashEnable { get { return true; } }
    public virtual ObjBehavior crownPlayer { get { return null; } }
    public virtual FixedMath.Fix32 crownTime { get { return FixedMath.Fix32.Zero;  } }
    protected BehaviorDesigner.Runtime.BehaviorManager mBM;
    protected FixedMath.Vector2F mSceneSize;
    public GameObject jiantou;
    public GameObject nanguatou;

    public virtual void Begin()
    {
        EasyJoystick.On_JoystickMove += OnJoystickMove;
        EasyJoystick.On_JoystickMoveEnd += OnJoystickMoveEnd;

        FightMainView.OnPressDash += OnPressDash;
        FightMainView.OnPressChop += OnPressChop;

        mHeroObjects = new List<ObjBehavior>();
        // Slots 0 to maxPlayer-1 hold players and the rest hold robots, matching the ranges
        // scanned by GameModeLockStep.HandleSignal and TryRebirthRobot. Each hero's UID is its
        // slot index, and each hero keeps a reference to this same list.
        for (int i = 0; i < mConfigs.battle.maxPlayer + mConfigs.battle.aiTree.Count; i++)
        {
            ObjBehavior ob = CreateHero(null);
            ob.UID = i;
            mHeroObjects.Add(ob);
            ob.mHeroObjects = mHeroObjects;
        }

        mTime = FixedMath.Fix32.Zero;

        GameObject prefab = new GameObject("postefx");
        meshboom fxUtils = prefab.AddComponent<meshboom>();
        fxUtils.mCam = BattleCameraMgr.Instance.BattleCamera;
        jiantou = GameObject.Instantiate(Resources.Load("jiantou")) as GameObject;
        nanguatou = GameObject.Instantiate(Resources.Load("Prefabs/Player/H01_maozi")) as GameObject;
        nanguatou.SetActive(false);
        // The spawn range is the scene inset by borderWidth on every side: a width of 100 with a
        // border of 5 allows x from 5 to 95.
        mSpawnRangeMin.x = mConfigs.battle.borderWidth;
        mSpawnRangeMin.y = mConfigs.battle.borderWidth;
        // These checks only log an error; Begin continues either way.
        if (DWorld.Instance.sceneWidth % DWorld.Instance.cellSize != 0)
        {
            Debug.LogError("sceneWidth is not the multiple of cellSize");
        }
        if (DWorld.Instance.sceneHeight % DWorld.Instance.cellSize != 0)
        {
            Debug.LogError("sceneHeight is not the multiple of cellSize");
        }
        mSpawnRangeMax.x = DWorld.Instance.sceneWidth - mConfigs.battle.borderWidth;
        mSpawnRangeMax.y = DWorld.Instance.sceneHeight - mConfigs.battle.borderWidth;
        mIsCloseLoading = false;

        mSceneSize = new FixedMath.Vector2F(DWorld.Instance.sceneWidth, DWorld.Instance.sceneHeight);

        // OnPhysicsPost drives the match clock and the AI ticks, so End must remove it again.
        DWorld.Instance.AddPhysicsPostListener(OnPhysicsPost);
    }
    public virtual void End()
    {
        // Removing the same handlers keeps an ended mode from reacting to input or physics steps
        // after a new mode has begun.
        EasyJoystick.On_JoystickMove -= OnJoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= OnJoystickMoveEnd;

        FightMainView.OnPressDash -= OnPressDash;
        FightMainView.OnPressChop -= OnPressChop;
        DWorld.Instance.RemovePhysicsPostListener(OnPhysicsPost);

        // The behavior manager is disabled and the reference cleared, so a later match has none
        // until CreateRobots makes a new one.
        if (mBM != null)
        {
            mBM.enabled = false; mBM = null;
            
        }

        // The result list is cleared first, so it holds only this match's entries.
        SolvaLio.Singleton<FightResult>.Instance.playerGroup.Clear();
		Debug.Log (mHeroObjects.Count);
        int qq = 0;
        for (int i = 0; i < mHeroObjects.Count; i++)
        {
            if (mHeroObjects [i]._obj!=null)
            {
                qq++;
            }
        }
        IGameMode game = ACSingleton<GameModeMgr>.instance.game;
        int rank = 0;
        // Only heroes with a non-null _obj produce a result.
        foreach (ObjBehavior ob in mHeroObjects)
        {
            if(ob._obj!=null){
                PlayerResult r = new PlayerResult();
                r.kill = ob.killAll;
                r.score = (int)ob.GetAllExp();
                r.uid = ob.battleObj._uid;
                r.name = ob.battleObj._username;
                r.configId = ob.battleObj._confId;
                r.userId = ob.battleObj._UserId;
                r.skillCount = ob.mSkills.Count;
                r.credit = ob.credit;
                if (ob.state.IsOnBattle())
                {
                    r.alive = true;
                }
                // The crown holder is read from the game currently held by GameModeMgr.
                if (ob == game.crownPlayer)
                {
                    r.haveCrown = true;
                }
                // A player entry adds the number of heroes still in battle to rank, while every
                // non-player entry resets rank to 0.
                if (ob.isPlayer)
                {
                    for (int i = 0; i < mHeroObjects.Count; i++)
                    {
                        if (mHeroObjects[i].state.IsOnBattle())
                        {
                            rank++;
                        }
                        
                    }
                }
                else
                {
                    rank=0;
                }
                r.rank = rank;


                SolvaLio.Singleton<FightResult>.Instance.playerGroup.Add(r);
            }
        }
        if (player != null)
        {
            SolvaLio.Singleton<FightResult>.Instance.playerUID = player.UID;
        }

        // Hero game objects are destroyed and the list is dropped, so heroes stays null until the
        // next Begin.
        foreach (ObjBehavior ob in mHeroObjects)
        {
            if (ob!=null&&ob.gameObject!=null)
            {
                GameObject.Destroy(ob.gameObject);
            }
        }
        mHeroObjects.Clear();
        mHeroObjects = null;
		
    }
    public virtual void Update()
    {

        
        
        // Runs once per Begin: the loading window closes on the first Update after the clock has
        // started and the player is in battle.
        if (!mIsCloseLoading && time > FixedMath.Fix32.Zero && player != null && player.state.IsOnBattle())
        {
            CtrlManager.CloseWindow("Loading");
            mIsCloseLoading = true;
        }
    }
    public virtual void HandleSignal(peldevio.Signal signal) { }
    public virtual void TryRebirthRobot() { }
    public virtual void DrawGizmos() { }
    public virtual bool GrabCrown(int id, bool force = false)
    {
        return false;
    }

    public FixedMath.Vector2F RndSpawnPos()
    {
        // Draws x and then y from rn inside the border-inset range. rn stays null until
        // GameModeLockStep.Init seeds it from the room.
        return new FixedMath.Vector2F(rn.Range(mSpawnRangeMin.x, mSpawnRangeMax.x), rn.Range(mSpawnRangeMin.y, mSpawnRangeMax.y));
    }
    public virtual FixedMath.Vector2F RndPlayerSpawnPos()
    {
        return RndSpawnPos();
    }
    public virtual IEnumerator ShowDeath(ObjBehavior ob) { yield return true; }

    /// <summary>
    /// For each of num fragments, spawns a fract resource owned by self with value val, plus a
    /// fractanim resource bound to it. The fractanim is started from pos with Fix32.Half and the
    /// configured minimum and maximum fragment distance.
    /// </summary>
    public void CreateFracts(string res, int num, FixedMath.Fix32 val, FixedMath.Vector2F pos, ObjBehavior self)
    {
        for (int i = 0; i < num; i++)
        {
            ResourceHandle h = Singleton<MapManager>.instance.SpawnRes(res, Vector3.zero, Quaternion.identity);
            FractComponent f = h.Raw.gameObject.GetComponent<FractComponent>();
            f.regPhy();
            f.resHandle = h;
            f.val = val;
            f.Init(self);
            ResourceHandle ha = Singleton<MapManager>.instance.SpawnRes("fractanim", Vector3.zero, Quaternion.identity);
            FractAnim fa = ha.Raw.gameObject.GetComponent<FractAnim>();
            fa.resHandle = ha;
            fa.regPhy();
            fa.Init(pos, FixedMath.Fix32.Half, mConfigs.fract.fracDistMin, mConfigs.fract.fracDistMax, f);
        }
    }


    protected virtual void OnPhysicsPost(FixedMath.Fix32 delta)
    {
        // Time comes from the frame index rather than the wall clock: frame 90 at a frame rate of
        // 30 gives 3. With dontUseLockstepSvr set, the local time replaces it.
        mTime = (FixedMath.Fix32)LockStepMain.instance.FrameIndex / FixedMath.Fix32.FromInt((int)libLockstep.Config.FRAME_RATE);
        if (MainCSharp.instance.dontUseLockstepSvr)
        {
            mTime = LockStepMain.instance.getLocalTime();
        }

        // Reports, in milliseconds, how far the game elapsed time is from the simulation time.
        mMyFps.doUpdate3(((float)LockStepMain.instance.GameElapsedTime - (float)mTime) * 1000f);
        
        // CreateRobots sets the manager to manual updates, so the AI advances only here, once per
        // physics step.
        if (mBM != null)
        {
            mBM.Tick();
        }
    }
    protected virtual void OnJoystickMove(MovingJoystick move) { }
    protected virtual void OnJoystickMoveEnd(MovingJoystick move) { }
    protected virtual void OnPressDash(bool isPress) { }
    protected virtual void OnPressChop(bool isPress) { }

    /// <summary>
    /// Only a behavior flagged isPlayer becomes the player; the camera then follows it and its
    /// arrow is created.
    /// </summary>
    protected void TrySetPlayer(ObjBehavior behavior)
    {
        if (behavior != null && behavior.isPlayer)
        {
            mPlayer = behavior;
            BattleCameraMgr.Instance.FollowTarget = mPlayer.transform;
            BattleCameraMgr.Instance.InitCamera();
            BattleCameraMgr.Instance.ShowCamera();
            mPlayer.CreatArrow();
        }
    }

    /// <summary>
    /// Spawns num ownerless fragments of value val and places each at a random spawn position, so
    /// rn must already be set.
    /// </summary>
    protected void CreateFracts(string res, int num, FixedMath.Fix32 val)
    {
        for (int i = 0; i < num; i++)
        {
            ResourceHandle h = Singleton<MapManager>.instance.SpawnRes(res, Vector3.zero, Quaternion.identity);
            FractComponent f = h.Raw.gameObject.GetComponent<FractComponent>();
            f.regPhy();
            f.val = val;
            f.resHandle = h;
            f.Init(null);
            f.Rebirth(RndSpawnPos());
        }
    }


    /// <summary>
    /// Frame callback registered in GameModeLockStep.Init. It steps the world by delt and does not
    /// read cmds.
    /// </summary>
    protected void WorldUpdate(FixedMath.Fix32 delt, ioGameSimpleCommand[] cmds)
    {
        DWorld.Instance.Step(delt);
    }
    /// <summary>
    /// Scans only the robot slots, starting at maxPlayer. Moves up to num robots that have an _obj
    /// and are waiting to start into battle.
    /// </summary>
    protected void TryRebirthRobot(int num)
    {
        for (int i = mConfigs.battle.maxPlayer; i < mHeroObjects.Count && num > 0; i++)
        {
            if (mHeroObjects[i]._obj == null)
                continue;
            if (mHeroObjects[i].state.state != ObjBehavior.EState.OnWaitStart)
            {
                continue;
            }
            mHeroObjects[i].ChangeState(ObjBehavior.EState.OnBattleStart);
            num--;
        }
    }
    protected int GetOnBattleUnitNum()
    {
        int num = 0;
        foreach (ObjBehavior ob in heroes)
        {
            if (!ob.state.IsOnBattle())
            {
                continue;
            }
            num++;
        }
        return num;
    }
    /// <summary>
    /// Each call instantiates a fresh objBehavior prefab; mod is not read.
    /// </summary>
    private ObjBehavior CreateHero(HeroModel mod)
    {
        GameObject prefab = GameObject.Instantiate(Resources.Load("objBehavior")) as GameObject;
        ObjBehavior ob = prefab.GetComponent<ObjBehavior>();
        return ob; 
    }
}
