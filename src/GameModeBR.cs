/*
 * Runs a shrinking-arena lock-step mode. The playable area returned by sceneMin and sceneMax
 * starts as the whole scene and is narrowed on every physics step using the mConfigs.ms stage
 * entries, and any hero in battle outside it takes damage. Begin resets the stage, the area and a
 * pool of spawn-point indices that RndPlayerSpawnPos draws from without repeats. The match is
 * forced to quit when the local player dies or when at most one unit is left in battle. The robot
 * count is capped by the free player slots.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using peldevio.toywar;

public class GameModeBR : GameModeLockStep
{
    public class Creator : IGameModeCreator
    {
        public IGameMode Create()
        {
            return new GameModeBR();
        }
    }
    public particleupdatepos dataoshamiwu;

    private int mShrinkStage;
    private FixedMath.Vector2F mShrinkMin;
    private FixedMath.Vector2F mShrinkMax;

    public override FixedMath.Vector2F sceneMin{ get { return mShrinkMin; } }
    public override FixedMath.Vector2F sceneMax{ get { return mShrinkMax; } }
  
	
    public override FixedMath.Fix32 ratioLifeMax{ get { return mConfigs.common.brLifeAddM; } }
    private List<int> mSpawnPoints;

    public override void Begin()
    {
        base.Begin();

        mShrinkStage = 0;

        mShrinkMin = FixedMath.Vector2F.Zero;
        mShrinkMax = mSceneSize;

        mSpawnPoints = new List<int>();
        for (int i = 0; i < mConfigs.battle.maxPlayer; i++)
        {
            mSpawnPoints.Add(i);
        }

        // The prefab is created only when the flag allows it and no instance is set yet, so a
        // preassigned or earlier instance is reused.
        if (!MainCSharp.instance.noDuwu && dataoshamiwu == null)
        {
            GameObject paoXiao = GameObject.Instantiate(Resources.Load("miwuprefab")) as GameObject;
            dataoshamiwu = paoXiao.GetComponent<particleupdatepos>();
        }
    }
    public override void Update()
    {
        base.Update();
    }
    public override void HandleSignal(peldevio.Signal signal)
    {
        base.HandleSignal(signal);

        // Once the base class has set up heroes from the room, every hero still waiting to start
        // enters battle at once.
        if (signal == RoomModel.Instance.heroChange)
        {
            for (int i = 0; i < heroes.Count; i++)
            {
                ObjBehavior ob = heroes[i];
                if (ob == null || ob._obj == null || ob.state.state != ObjBehavior.EState.OnWaitStart)
                {
                    continue;
                }
                ob.ChangeState(ObjBehavior.EState.OnBattleStart);
            }
        }
    }

    public override IEnumerator ShowDeath(ObjBehavior ob)
    {
        if (ob.isPlayer || GetOnBattleUnitNum() <= 1)
        {
            LockStepMain.FORCE_QUIT = true;
        }
        yield return true;
    }
    public override FixedMath.Vector2F RndPlayerSpawnPos()
    {
        // Each chosen index is removed from the pool, so two spawns in one match never share a
        // point; Begin refills the pool.
        int ind = rn.Range(0, mSpawnPoints.Count);
        GameObject p = GameObject.Find("SpawnPoint_" + mSpawnPoints[ind]);
        mSpawnPoints.RemoveAt(ind);
        return p.GetComponent<Transform2F>().position;
    }

    protected override void OnPhysicsPost(FixedMath.Fix32 delta)
    {
        base.OnPhysicsPost(delta);

        // The stage advances by at most one step per call, once time passes the next entry's time,
        // and the last entry is then held.
        if (mShrinkStage < mConfigs.ms.Count - 1 && time > mConfigs.ms[mShrinkStage + 1].time)
        {
            mShrinkStage ++;
        }
        FixedMath.Fix32 shrink;
        if (mShrinkStage < mConfigs.ms.Count - 1)
        {
            shrink = FixedMath.Fix32.Lerp(mConfigs.ms[mShrinkStage].shrink, mConfigs.ms[mShrinkStage + 1].shrink
                , mConfigs.ms[mShrinkStage].time, mConfigs.ms[mShrinkStage + 1].time, time);
        }
        else
        {
            shrink = mConfigs.ms[mShrinkStage].shrink;
        }
        // The area is inset by half the shrink fraction on each side: a scene 100 wide with shrink
        // 0.2 gives min.x 10 and max.x 90.
        mShrinkMin.x = mSceneSize.x * shrink * FixedMath.Fix32.Half;
        mShrinkMin.y = mSceneSize.y * shrink * FixedMath.Fix32.Half;

        mShrinkMax.x = mSceneSize.x - mShrinkMin.x;
        mShrinkMax.y = mSceneSize.y - mShrinkMin.y;

        for (int i = 0; i < heroes.Count; i++)
        {
            ObjBehavior ob = heroes[i];
            if (ob == null || !ob.state.IsOnBattle())
            {
                continue;
            }
            DBody b = ob.body;
            if (b.Position.x >= mShrinkMin.x && b.Position.y >= mShrinkMin.y && 
                b.Position.x <= mShrinkMax.x && b.Position.y <= mShrinkMax.y)
                continue;
            // Damage is the current stage's harm rate multiplied by the step length.
            ob.Hurt(mConfigs.ms[mShrinkStage].harm * delta, null, 2);
        }
    }
    protected override int GetRobotNum(RoomModel room)
    {
        if (room.robots == null)
        {
            return 0;
        }
        // Example: 5 robots, 3 AI trees, 10 slots and 8 players give min(min(5, 3), 2) = 2 robots.
        return Mathf.Min(Mathf.Min(room.robots.Length, mConfigs.battle.aiTree.Count), mConfigs.battle.maxPlayer - room.GetPlayerNum());
    }
}
