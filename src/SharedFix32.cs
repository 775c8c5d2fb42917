/*
 * Behavior Designer shared variable for Fix32, with an implicit conversion from Fix32.
 */
using BehaviorDesigner.Runtime;
using FixedMath;

public class SharedFix32 : SharedVariable<Fix32>
{
	public static implicit operator SharedFix32(Fix32 value)
	{
		return new SharedFix32() { Value = value };
	}
}
