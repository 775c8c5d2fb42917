/*
 * Behavior Designer shared-variable wrappers for FractComponent, ObjBehavior lists, ObjBehavior
 * and Vector2F, letting condition tasks pass these values to each other. Each implicit conversion
 * wraps a plain value in a new shared variable.
 */
using UnityEngine;

using BehaviorDesigner.Runtime;

using FixedMath;

using peldevio.toywar;

public class SharedFractComponent : SharedVariable<FractComponent>
{
	public static implicit operator SharedFractComponent(FractComponent value)
	{
		return new SharedFractComponent() { Value = value };
	}
}

/// <summary>
/// Carries the enemy list that the search task fills and the flee task scans.
/// </summary>
public class SharedObjBehaviorList : SharedVariable<System.Collections.Generic.List<ObjBehavior>>
{
    public static implicit operator SharedObjBehaviorList(System.Collections.Generic.List<ObjBehavior> value)
    {
        return new SharedObjBehaviorList { Value = value };
    }
}

public class SharedObjBehavior : SharedVariable<ObjBehavior>
{
    public static implicit operator SharedObjBehavior(ObjBehavior value)
    {
        return new SharedObjBehavior { Value = value };
    }
}

public class SharedVector2F : SharedVariable<Vector2F>
{
	public static implicit operator SharedVector2F(Vector2F value)
	{
		return new SharedVector2F() { Value = value };
	}
}
