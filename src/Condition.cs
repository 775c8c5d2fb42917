/*
 * Models one skill trigger condition built from a SysSkillConditionVo. OnPhyPost advances a timer
 * on the caster every physics step and, once the interval in param1 has passed, calls evaluate.
 * evaluate compares the caster's or target's state with param1 or param2, depending on
 * CondiTionType.
 */
using UnityEngine;
using peldevio.toywar;
using FixedMath;
using Drabelor;

public enum EffectTreeType {
	BEFORE_BEATTACK,
	AFTER_BEATTACK,
	HPCHANGE,
	RAGECHANGE,
	CASTIMEOVER,
	AFTER_KILL,
	HARM_ABSORP_BEFORE
};
public class Condition {
	public Skill.ConditionEnum CondiTionType;
	private Com.Game.Data.SysSkillConditionVo mConfig;

	public Condition(int v, Com.Game.Data.SysSkillConditionVo scv)
	{
		this.CondiTionType = ( Skill.ConditionEnum)v;
		this.mConfig = scv;
	}

	public Condition(Skill.ConditionEnum typeID, Com.Game.Data.SysSkillConditionVo conf)
	{
		this.mConfig = conf;
		this.CondiTionType = typeID;
	}

	/// <summary>
	/// The timer lives on the caster, not on the condition, so every condition polled for that
	/// caster adds dt to the same mTimeElapsed. With param1 5 and dt 0.1 the check fires on about
	/// the 51st step, because it needs strictly more than 5.
	/// </summary>
	public bool OnPhyPost(Fix32 dt,ObjBehavior caster, Skill skill)
	{
		caster.mTimeElapsed += dt;
		if(CondiTionType == Skill.ConditionEnum.noMoveInterval)
		{
			// For noMoveInterval, the interval only counts up while mNotOperateTime is non-zero.
			if(caster.mNotOperateTime == Fix32.Zero) {
				caster.mTimeElapsed = Fix32.Zero;
			}
		}
		if(caster.mTimeElapsed > mConfig.param1) 
		{
			caster.mTimeElapsed = Fix32.Zero;
			return evaluate(caster,null);
		}
		// When a skill of type 2 is polled while mBlockHarm is set, or type 6 while
		// mBlockKnockDown is set, the timer restarts and nothing fires.
		if(skill.GetSkillType() == 2 && caster.mBlockHarm) {
			caster.mTimeElapsed = Fix32.Zero;
			return false;
		}
		if(skill.GetSkillType() == 6 && caster.mBlockKnockDown) {
			caster.mTimeElapsed = Fix32.Zero;
			return false;
		}
		
		return false;
	}

	/// <summary>
	/// Condition types not matched in the branches below return true.
	/// </summary>
	public bool evaluate(ObjBehavior caster, ObjBehavior target)
	{
		if(CondiTionType == Skill.ConditionEnum.onKillTarget) {
			
		}
		else if(CondiTionType == Skill.ConditionEnum.onHPChange) {
			// Holds while the health ratio is at or below the fraction, e.g. 40/100 against 0.5.
			bool b = caster.life/caster.lifeMax <= mConfig.param1;
			return b;
		}
		else if(CondiTionType == Skill.ConditionEnum.onRageChange) {
			// Needs an exact match of the rage fraction: rage 50 of max 100 matches only a param1
			// of 0.5.
			return caster.rage/caster.mConfig.max_rage == mConfig.param1;
		}
		else if(CondiTionType == Skill.ConditionEnum.onDamageAbs) {
			return target.GetDamgeWithSkill() > mConfig.param1;
		}
		else if(CondiTionType == Skill.ConditionEnum.onRageChangeInterval) {
			return caster.rage/caster.mConfig.max_rage == mConfig.param2;
		}
		else if(CondiTionType == Skill.ConditionEnum.noMoveInterval) {
			return caster.mNotOperateTime > mConfig.param2;
		}
		return true;
	}
}
