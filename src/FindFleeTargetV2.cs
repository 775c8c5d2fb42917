/*
 * Robot behavior-tree condition tasks that read the owning object's state through mOB, inherited
 * from ObjConditional, and write results into shared variables that later tasks in the tree
 * consume. The usual pattern is to compute a value, store it in a Shared* field, and return
 * Success or Failure. Random choices roll mOB.game.rn from 0 to 100 against a percent. Timed
 * searches compare mOB.game.time with a stored mTime. Movement outputs are raw position
 * differences and are never normalized.
 */
using System;

using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

using FixedMath;

using UnityEngine.Assertions;

using peldevio.toywar;

[TaskCategory("RobotConditionals")]
[TaskDescription("选择逃避目标")]
public class FindFleeTargetV2 : ObjConditional
{
	/// <summary>
	/// Scanned in list order, and the first entry that passes IsTargetValid is taken as the threat.
	/// </summary>
	public SharedObjBehaviorList enemies;
	public SharedVector2F moveDir;

	public Fix32 lifeDiff;
	public int levelDiffMin;
	public int levelDiffMax;

	public override TaskStatus OnUpdate()
	{
		foreach (var ob in enemies.Value)
		{
			if (IsTargetValid(ob))
			{
				// Points from the enemy toward self, so moving along it flees; for example, self
				// (5,0) and enemy (2,0) give (3,0).
				moveDir.Value = mOB.body.Position - ob.body.Position;
				return TaskStatus.Success;
			}
		}
		return TaskStatus.Failure;
	}

	bool IsTargetValid(ObjBehavior ob)
	{
		if (!ob.state.IsOnBattle())
			return false;
		// Flees only from enemies whose life exceeds its own by at least lifeDiff; with lifeDiff
		// 10, an enemy at 50 against self at 45 differs by 5 and is ignored.
		if (ob.life - mOB.life < lifeDiff)
			return false;
		// The level gap must lie in the inclusive range levelDiffMin..levelDiffMax; with 1..3, an
		// enemy at level 7 against self at level 5 (gap 2) qualifies.
		if (ob.level - mOB.level < levelDiffMin)
			return false;
		if (ob.level - mOB.level > levelDiffMax)
			return false;
		return true;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("寻找道具")]
public class FindItem : ObjConditional
{
	public enum EItemType
	{
		ExpFract,
		LifeFract,
		SkillFract,
		TreasureBox,
		Grass
	}

	public SharedDBody target;
	public SharedVector2F moveDir;
	public SharedFix32 moveTime;
	public EItemType type;
	public SharedFix32 searchRange;
	public SharedFix32 searchInterval;
	public SharedInt prob;

	Fix32 mTime;

	public override TaskStatus OnUpdate()
	{
		// The roll fails only when it exceeds prob.Value, so a roll equal to prob still searches.
		if (mOB.game.rn.Range(0, 100) > prob.Value)
			return TaskStatus.Failure;
		Fix32 time = mOB.game.time;
		// Throttles searches to one per searchInterval of game time; mTime advances whenever a
		// search runs, even one that finds nothing.
		if (time - mTime < searchInterval.Value)
			return TaskStatus.Failure;
		mTime = time;
		// The enum name is passed as the body tag, so EItemType.Grass searches for "Grass".
		DBody body = DWorld.Instance.FindBody(mOB.body.Position, searchRange.Value, false, type.ToString());
		if (body == null)
			return TaskStatus.Failure;
		target.Value = body;
		moveDir.Value = body.Position - mOB.body.Position;
		// Estimated travel time equals distance over speed; a distance of 6 at speed 2 gives 3.
		moveTime.Value = Vector2F.Distance(body.Position, mOB.body.Position) / mOB.speed;
		return TaskStatus.Success;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("Fix32比较")]
public class Fix32Comparison : ObjConditional
{
    public enum EOperation
    {
		LessThan,
		LessThanOrEqualTo,
		EqualTo,
		NotEqualTo,
		GreaterThanOrEqualTo,
		GreaterThan
    }

	public SharedFix32 num1;
	public SharedFix32 num2;
	public EOperation operation;

	public override TaskStatus OnUpdate()
	{
		switch (operation)
		{
			case EOperation.LessThan:
				if (num1.Value < num2.Value)
					return TaskStatus.Success;
				break;
			case EOperation.LessThanOrEqualTo:
				if (num1.Value <= num2.Value)
					return TaskStatus.Success;
				break;
			case EOperation.EqualTo:
				if (num1.Value == num2.Value)
					return TaskStatus.Success;
				break;
			case EOperation.NotEqualTo:
				if (num1.Value != num2.Value)
					return TaskStatus.Success;
				break;
			case EOperation.GreaterThanOrEqualTo:
				if (num1.Value >= num2.Value)
					return TaskStatus.Success;
				break;
			case EOperation.GreaterThan:
				if (num1.Value > num2.Value)
					return TaskStatus.Success;
				break;
		}
		return TaskStatus.Failure;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("Fix32计算")]
public class Fix32Operation : ObjConditional
{
	public enum EOperation
    {
		Add,
		Sub,
		Mul,
		Div
    }

	public SharedFix32 num1;
	public SharedFix32 num2;
	public SharedFix32 result;
	public EOperation operation;

	public override TaskStatus OnUpdate()
	{
		switch (operation)
		{
			case EOperation.Add:
				result.Value = num1.Value + num2.Value;
				break;
			case EOperation.Sub:
				result.Value = num1.Value - num2.Value;
				break;
			case EOperation.Mul:
				result.Value = num1.Value * num2.Value;
				break;
			case EOperation.Div:
				// A zero divisor leaves result unchanged, yet the task still returns Success.
				if (num2.Value != Fix32.Zero)
					result.Value = num1.Value / num2.Value;
				break;
		}
		return TaskStatus.Success;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("获取积分")]
public class GetCredit : ObjConditional
{
	public SharedInt credit;

	public override TaskStatus OnUpdate()
	{
		credit.Value = mOB.credit;
		return TaskStatus.Success;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("获取拥有皇冠的玩家")]
public class GetCrownPlayer : ObjConditional
{
	public SharedObjBehavior crownPlayer;

	public override TaskStatus OnUpdate()
	{
		// Copies the crown holder even when it is null, so the shared variable is cleared in that
		// case.
		crownPlayer.Value = mOB.game.crownPlayer;
		if (crownPlayer.Value != null)
			return TaskStatus.Success;
		return TaskStatus.Failure;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("获取排名积分")]
public class GetRankCredit : ObjConditional
{
	public SharedInt credit;
	public SharedInt rank;

	public override TaskStatus OnUpdate()
	{
		// rank is a zero-based index into FightMainView.PlayerList; a rank at or past the count
		// fails.
		if (rank.Value >= FightMainView.PlayerList.Count)
			return TaskStatus.Failure;
		var player = FightMainView.PlayerList[rank.Value];
		if (player == null)
			return TaskStatus.Failure;
		credit.Value = player.credit;
		return TaskStatus.Success;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("碎片是否有效")]
public class IsFractValid : Conditional
{
	public SharedFractComponent fract;

	public override TaskStatus OnUpdate()
	{
		if (fract.Value.isValid)
			return TaskStatus.Success;
		return TaskStatus.Failure;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("检查是否在地图缩小的边界")]
public class IsNearShrinkEdge : ObjConditional
{
	public Fix32 dist;
	public SharedVector2F center;
	public SharedVector2F move;

	public override TaskStatus OnUpdate()
	{
		// Success means within dist of any side of the sceneMin..sceneMax box; move then points
		// to the centre.
		move.Value = center.Value - mOB.body.Position;
		// For example, with sceneMin.x 0 and dist 2, a position x of 1.5 gives Success.
		if (mOB.body.Position.x < mOB.game.sceneMin.x + dist ||
			mOB.body.Position.x > mOB.game.sceneMax.x - dist ||
			mOB.body.Position.y < mOB.game.sceneMin.y + dist ||
			mOB.body.Position.y > mOB.game.sceneMax.y - dist)
			return TaskStatus.Success;
		return TaskStatus.Failure;
	}
}

[TaskCategory("RobotConditionals")]
[TaskDescription("检查目标是否为空")]
public class IsTargetNull : ObjConditional
{
	public SharedObjBehavior target;

	public override TaskStatus OnUpdate()
	{
		// The sense is inverted: an empty target is Success.
		if (target.Value == null)
			return TaskStatus.Success;
		return TaskStatus.Failure;
	}
}
