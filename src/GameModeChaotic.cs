/*
 * Runs a crown mode on top of lock-step play. Init seeds experience and life fragments across the
 * map and clears the crown. GrabCrown hands the crown between heroes by slot index, and
 * OnPhysicsPost counts how long the current holder has kept it, forcing a quit once that passes
 * the configured crown time. A crown id of -1 means nobody holds it. Robots are capped at minUnit,
 * and TryRebirthRobot tops the field back up to that count.
 */
using UnityEngine;
using System.Collections;
using peldevio.toywar;

public class GameModeChaotic : GameModeLockStep
{
    private int mCrownPlayerId;
    private FixedMath.Fix32 mCrownTime;


    public override ObjBehavior crownPlayer
    {
        get
        {
            if (mCrownPlayerId < 0)
            {
                return null;
            }
            return heroes[mCrownPlayerId];
        }
    }
    public override FixedMath.Fix32 crownTime { get { return mCrownTime; } }
    public override void TryRebirthRobot()
    {
        // Example: minUnit 6 with 4 units in battle restarts up to 2 waiting robots.
        int onTG = GetOnBattleUnitNum();
        if (onTG >= mConfigs.battle.minUnit)
        {
            return;
        }
        TryRebirthRobot(mConfigs.battle.minUnit - onTG);
    }
    public override void End()
    {
        base.End();
        // The heroes are gone; their last Update of this frame must find no crown holder.
        mCrownPlayerId = -1;
    }
    /// <summary>
    /// Only the player's death waits for the DeadWin coroutine; every dying hero then gets its
    /// input back.
    /// </summary>
    public override IEnumerator ShowDeath(ObjBehavior ob)
    {
        if (ob.isPlayer)
        {
            yield return ob.StartCoroutine(SolvaLio.Singleton<FightMainView>.Instance.DeadWin());
        }
        ob.enableInput = true;
    }


    /// <summary>
    /// Without force, a held crown cannot be taken, and the current holder cannot regrab it even
    /// with force. On success, the old holder is told it lost the crown and the timer restarts from
    /// zero.
    /// </summary>
    public override bool GrabCrown(int id, bool force = false)
    {
        if (!force && mCrownPlayerId >= 0)
        {
            return false;
        }
        if (mCrownPlayerId == id)
        {
            return false;
        }
        if (mCrownPlayerId >= 0)
        {
            heroes[mCrownPlayerId].GrabCrown(false);
        }
        mCrownPlayerId = id;
        heroes[mCrownPlayerId].GrabCrown(true);
        mCrownTime = FixedMath.Fix32.Zero;
        return true;
    }

    protected override void Init(int id)
    {
        base.Init(id);
        // Fragments are created after base.Init because their positions use rn, which base.Init
        // seeds.
        CreateFracts("fractS", mConfigs.fract.expFractNum, mConfigs.fract.fractExpSmall);
        CreateFracts("heartB", mConfigs.fract.lifeFractNum, mConfigs.fract.fractLifeBig);
        mCrownPlayerId = -1;
        mCrownTime = FixedMath.Fix32.Zero;
    }

    protected override int GetRobotNum(RoomModel room)
    {
        if (room.robots == null)
        {
            return 0;
        }
        return Mathf.Min(Mathf.Min(room.robots.Length, mConfigs.battle.aiTree.Count), mConfigs.battle.minUnit);
    }
    protected override void OnPhysicsPost(FixedMath.Fix32 delta)
    {
        base.OnPhysicsPost(delta);

        if (mCrownPlayerId >= 0)
        {
            mCrownTime += delta;
        }

        // The timer resets on each grab, so a holder must keep the crown for crownTime without
        // losing it.
        if (mCrownTime > mConfigs.battle.crownTime)
        {
            LockStepMain.FORCE_QUIT = true;
        }
    }

    public class Creator : IGameModeCreator
    {
        public IGameMode Create()
        {
            return new GameModeChaotic();
        }
    }
}
