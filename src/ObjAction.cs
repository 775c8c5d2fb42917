using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using FixedMath;
using peldevio.toywar;

/// <summary>
/// Base of the robot action tasks. The behaviour tree object must be a child of the unit that holds
/// the ObjBehavior.
/// </summary>
public abstract class ObjAction : BehaviorDesigner.Runtime.Tasks.Action
{
    protected ObjBehavior mOB;

    public override void OnAwake()
    {
        mOB = transform.parent.gameObject.GetComponent<ObjBehavior>();
    }
}
