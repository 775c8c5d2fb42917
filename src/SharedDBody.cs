/*
 * Behavior Designer shared variable for DBody, with an implicit conversion from DBody.
 */
using BehaviorDesigner.Runtime;

public class SharedDBody : SharedVariable<DBody>
{
	public static implicit operator SharedDBody(DBody value)
	{
		return new SharedDBody() { Value = value };
	}
}
