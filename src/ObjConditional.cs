/*
 * ObjConditional is the base for robot condition tasks: OnAwake caches the ObjBehavior found on
 * the parent of the task's transform into mOB, and every subclass OnUpdate here reads mOB. OnAwake
 * must therefore have run before any OnUpdate. The subclasses add a percent-chance success, a
 * random direction, a throttled enemy search, an identity check and a life comparison. The enemy
 * search keeps a cached list in a shared variable and refreshes it only when its interval has
 * passed. Between refreshes, the task answers from that cached list.
 */
using System;
using System.Collections.Generic;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

using FixedMath;

using UnityEngine.Assertions;

using peldevio.toywar;

public abstract class ObjConditional : Conditional
{
    /// <summary>
    /// Assigned once in OnAwake; the subclasses dereference it without checks, so the parent object
    /// must carry an ObjBehavior.
    /// </summary>
    protected ObjBehavior mOB;

    protected ObjConditional() 
    {
    }

	public override void OnAwake()
    {
		// Looks on the parent transform, not on the task's own GameObject.
		mOB = transform.parent.gameObject.GetComponent<ObjBehavior>();
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("概率返回成功")]
public class ProbSuccess : ObjConditional
{
	public SharedInt successProb;

	public override TaskStatus OnUpdate()
	{
		// successProb is a percent; a value of 30 succeeds on rolls below 30.
		if (mOB.game.rn.Range(0, 100) < successProb.Value)
			return TaskStatus.Success;
		return TaskStatus.Failure;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("随机方向")]
public class RandVector : ObjConditional
{
	public SharedVector2F dir;
	public int zeroProb;

	public override TaskStatus OnUpdate()
	{
		// zeroProb is the percent chance of a zero vector; otherwise each axis is drawn from
		// -1..1, so the length is not normalized and can reach about 1.41.
		if (mOB.game.rn.Range(0, 100) < zeroProb)
			dir.Value = Vector2F.Zero;
		else
			dir.Value = new Vector2F(mOB.game.rn.Range(-Fix32.One, Fix32.One), mOB.game.rn.Range(-Fix32.One, Fix32.One));
		return TaskStatus.Success;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("寻找搜索范围内的敌人")]
public class SearchEnemiesV2 : ObjConditional
{
	public SharedFix32 searchRange;
	public Fix32 searchInterval;
	public SharedObjBehaviorList enemies;

	Fix32 mTime;

	public override TaskStatus OnUpdate()
	{
		// An owner that is not Alive fails and leaves the cached list untouched.
		if (mOB.state.state != ObjBehavior.EState.Alive)
			return TaskStatus.Failure;
		// Created on demand so the Clear, Add and Count calls below never see null.
		if (enemies.Value == null)
			enemies.Value = new List<ObjBehavior>();
		Fix32 time = mOB.game.time;
		// Strictly greater, so a refresh happens only after more than searchInterval has elapsed.
		if (time - mTime > searchInterval)
		{
			List<DBody> bodys = DWorld.Instance.FindBodies(mOB.body.Position, searchRange.Value, false, "Unit");
			enemies.Value.Clear();
			if (bodys != null)
			{
				foreach (var body in bodys)
				{
					var ob = body.gameObject.GetComponent<ObjBehavior>();
					// Skips every body on the owner's own force, which also excludes mOB itself if
					// it is returned.
					if (ob.battleObj._forceId == mOB.battleObj._forceId)
						continue;
					enemies.Value.Add(ob);
				}
			}
			mTime = time;
		}
		// Succeeds while the cached list is non-empty, including on frames without a refresh.
		if (enemies.Value.Count > 0)
			return TaskStatus.Success;
		return TaskStatus.Failure;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("比较是否自己")]
public class SelfComparison : ObjConditional
{
	public enum EOperation
    {
		EqualTo,
		NotEqualTo
    }

	public SharedObjBehavior obj;
	public EOperation operation;

	public override TaskStatus OnUpdate()
	{
		switch (operation)
		{
			case EOperation.EqualTo:
				if (obj.Value == mOB)
					return TaskStatus.Success;
				break;
			case EOperation.NotEqualTo:
				if (obj.Value != mOB)
					return TaskStatus.Success;
				break;
		}
		return TaskStatus.Failure;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("状态比较")]
public class StateComparisonFix32 : ObjConditional
{
	public enum EState
	{
		Life,
		LifePercent
	}

	public enum EOperation
	{
		LessThan,
		LessThanOrEqualTo,
		EqualTo,
		NotEqualTo,
		GreaterThanOrEqualTo,
		GreaterThan
	}

	public EState state;
	public EOperation operation;
	public SharedFix32 comparison;

	public override TaskStatus OnUpdate()
	{
		// Stays zero if state matches no case.
		Fix32 value = Fix32.Zero;
		switch (state)
		{
			case EState.Life:
				value = mOB.life;
				break;
			case EState.LifePercent:
				// A ratio rather than a percent, so comparison must be a fraction; life 30 of 120
				// gives 0.25.
				value = mOB.life / mOB.lifeMax;
				break;
		}
		switch (operation)
		{
			case EOperation.LessThan:
				if (value < comparison.Value)
					return TaskStatus.Success;
				break;
			case EOperation.LessThanOrEqualTo:
				if (value <= comparison.Value)
					return TaskStatus.Success;
				break;
			case EOperation.EqualTo:
				if (value == comparison.Value)
					return TaskStatus.Success;
				break;
			case EOperation.NotEqualTo:
				if (value != comparison.Value)
					return TaskStatus.Success;
				break;
			case EOperation.GreaterThanOrEqualTo:
				if (value >= comparison.Value)
					return TaskStatus.Success;
				break;
			case EOperation.GreaterThan:
				if (value > comparison.Value)
					return TaskStatus.Success;
				break;
		}
		return TaskStatus.Failure;
	}
}
