/*
 * Refreshes the shared enemies list with every unit body in searchRange whose force id differs
 * from the unit's, reusing the existing list object. It fails without searching while the unit
 * isn't Alive or checkTarget is set. On success it raises every flag in findFlags, letting the
 * scans in FindAttackTarget and FindFleeTarget run once each.
 */
using System;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

[TaskCategory("RobotActions")]
[TaskDescription("寻找搜索范围内的敌人")]
public class SearchEnemies : ObjAction
{
    public SharedFix32 searchRange;
    public SharedObjBehaviorList enemies;
    public SharedObjBehavior checkTarget;
    public List<SharedBool> findFlags;

    public override TaskStatus OnUpdate()
    {
        if (mOB.state.state != ObjBehavior.EState.Alive)
        {
            return TaskStatus.Failure;
        }
        if (checkTarget.Value != null) {
            return TaskStatus.Failure;
        }
        List<DBody> bodies = DWorld.Instance.FindBodies(mOB.body.Position, searchRange.Value, false, "Unit");

        if (enemies.Value == null)
        {
            enemies.Value = new List<ObjBehavior>();
        }
        else
        {
            // Cleared before the bodies check, so a search that finds nothing leaves an empty list
            // rather than stale enemies.
            enemies.Value.Clear();
        }

        if (bodies != null)
        {
            foreach (DBody body in bodies)
            {
                ObjBehavior ob = body.gameObject.GetComponent<ObjBehavior>();
                if (ob.battleObj._forceId == mOB.battleObj._forceId)
                {
                    continue;
                }
                enemies.Value.Add(ob);
            }
        }

        if (enemies.Value.Count <= 0)
        {
            return TaskStatus.Failure;
        }

        LogStart("searches: " + enemies.Value.Count + " enemies within " + searchRange.Value);
        if (findFlags != null)
        {
            foreach (SharedBool flag in findFlags)
            {
                flag.Value = true;
            }
        }

        return TaskStatus.Success;
    }
}
