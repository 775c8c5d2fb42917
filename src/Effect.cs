/*
 * Applies one configured skill effect. Tigger picks a branch by EffectType: some branches change
 * fields on the caster or target directly, while others only adjust this instance's attack and
 * spin bonus fields. After the branch, it may trigger a chained effect by id and call a Lua
 * function. RemoveEffect clears the caster flags set by four effect types and zeroes the bonuses;
 * ResetEffect zeroes only the bonuses.
 */
using UnityEngine;
using peldevio.toywar;
using FixedMath;
using Drabelor;

public class Effect {

	public Skill.EffectEnum EffectType;
	private Com.Game.Data.SysSkillEffectVo mConfig;
	/// <summary>
	/// Some effect types add to these bonuses on each Tigger call and others overwrite them; only
	/// RemoveEffect or ResetEffect zero them for every type.
	/// </summary>
	public Fix32 mAtkBonusRel = Fix32.Zero;
	public Fix32 mAtkBonusAbs = Fix32.Zero;
	public Fix32 mSpinBonusRel = Fix32.Zero;
	

	public Effect(Skill.EffectEnum typeId,Com.Game.Data.SysSkillEffectVo config)
	{
		mConfig = config;
		EffectType = typeId;
	}

	public void RemoveEffect(ObjBehavior caster)
	{
		if(EffectType == Skill.EffectEnum.CriticalAttack) {
			caster.isCritical = false;
			caster.mAtkCriticalFactor = Fix32.One;
		}
		else if(EffectType == Skill.EffectEnum.Dodge) {
			caster.isDodge = false;
		}
		else if(EffectType == Skill.EffectEnum.Block) {
			caster.mBlockHarm = false;
		}
		else if(EffectType == Skill.EffectEnum.CanNotKnockDown) {
			caster.mBlockKnockDown = false;
		}
		mAtkBonusRel = Fix32.Zero;
		mAtkBonusAbs = Fix32.Zero;
		mSpinBonusRel = Fix32.Zero;
	}

	public void ResetEffect(ObjBehavior caster, ObjBehavior target)
	{
		mAtkBonusRel = Fix32.Zero;
		mAtkBonusAbs = Fix32.Zero;
		mSpinBonusRel = Fix32.Zero;
	}

	/// <summary>
	/// The config value is truncated to an int and compared with fixed ids; any other id does
	/// nothing.
	/// </summary>
	private void AvoidEffectById(ObjBehavior caster, ObjBehavior target,Fix32 effectId)
	{
		int id = (int)effectId;
		if(id == 15) { //免疫伤害
			caster.isHit = true;
		}
		else if(id == 13) {
			target.isCriticalValid = false;
		}
	}

	public bool Tigger(ObjBehavior caster, ObjBehavior target)
	{
		if(EffectType == Skill.EffectEnum.AddCasterAtkRel)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			// Adds param1 per trigger, capped at param2: with 0.1 and 0.3 the bonus goes 0.1, 0.2,
			// 0.3, then stays at 0.3.
			mAtkBonusRel += mConfig.param1;
			if(mAtkBonusRel > mConfig.param2) {
				mAtkBonusRel = mConfig.param2;
			}
		}
		else if(EffectType == Skill.EffectEnum.CasterAtkUpAbs)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			// No cap here, unlike the relative bonus above.
			mAtkBonusAbs += mConfig.param1;
		}
		else if(EffectType == Skill.EffectEnum.Block)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			caster.mBlockHarm = true;
		}
		else if(EffectType == Skill.EffectEnum.CasterRageUpAbs)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			caster.rage = mConfig.param1;
		}
		else if(EffectType == Skill.EffectEnum.SetCasterHealth)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			caster.life = mConfig.param1;
		}
		else if(EffectType == Skill.EffectEnum.RemoveTargetSkill)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			int skillId = (int)mConfig.param1;
			target.RemoveSkillById(skillId.ToString());
		}
		else if(EffectType == Skill.EffectEnum.ExtraHarmAbs)
		{
			// Recomputed on every call: a target at 30 of 100 life gives 0.3, so with param1 0.5
			// the bonus becomes param2; above 0.5 it falls back to 0.
			Fix32 percent = target.life/target.lifeMax;
			mAtkBonusAbs = Fix32.Zero;
			if(percent <= mConfig.param1) {
				Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param2);
				mAtkBonusAbs = mConfig.param2;
			}
		}
		else if(EffectType == Skill.EffectEnum.AddAtkByHealthRel)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			// Based on the target's lost health: lifeMax 100 and life 60 give 0.4. Divided by
			// param1 0.1 that gives 4 steps, and times param2 0.05 it adds 0.2 on top of earlier
			// triggers.
			Fix32 losthealthRel = (target.lifeMax-target.life)/target.lifeMax;
			Fix32 precent = losthealthRel/mConfig.param1;
			Fix32 abs = precent * mConfig.param2;
			mAtkBonusRel += abs;
		}
		else if(EffectType == Skill.EffectEnum.CasterSpinSpeedupRel)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			// Same step formula as the branch above, but it feeds the spin bonus; it also reads
			// the target's health.
			Fix32 losthealth = (target.lifeMax-target.life)/target.lifeMax;
			Fix32 precent = losthealth/mConfig.param1;
			Fix32 spinSpeedAdd = precent * mConfig.param2;
			mSpinBonusRel += spinSpeedAdd;
		}
		else if(EffectType == Skill.EffectEnum.CanNotKnockDown)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			caster.mBlockKnockDown = true;
		}
		else if(EffectType == Skill.EffectEnum.CriticalAttack) {
			// Clears the previous result before each roll, so a failed roll leaves the caster
			// non-critical with a factor of 1.
			caster.isCritical = false;
			caster.mAtkCriticalFactor = Fix32.One;
			// Drawn from the game's shared random source; the roll succeeds at or below param2,
			// and param1 then becomes the critical factor.
			Fix32 precent = ACSingleton<GameModeMgr>.instance.game.rn.Range (Fix32.Zero, Fix32.One);
			if(precent <= mConfig.param2) {
				Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
				caster.isCritical = true;
				caster.mAtkCriticalFactor = mConfig.param1;
			}
		}
		else if(EffectType == Skill.EffectEnum.Dodge) {
			caster.isDodge = false;
			// The dodge succeeds when the roll is at or below param1.
			Fix32 precent = ACSingleton<GameModeMgr>.instance.game.rn.Range (Fix32.Zero, Fix32.One);
			if(precent <= mConfig.param1) {
				Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
				caster.isDodge = true;
			}
		}
		else if(EffectType == Skill.EffectEnum.AvoidEffectById)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			AvoidEffectById(caster,target,mConfig.param1);
		}

		else if(EffectType == Skill.EffectEnum.DashEnhance)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			// Cumulative: each trigger lowers dash consumption by param1 again and raises dash
			// harm by param2 again.
			caster.mDashConsume -= mConfig.param1;
			caster.mDashHarm += mConfig.param2;
		}
		else if(EffectType == Skill.EffectEnum.AddHealthRel)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			// Adds a fraction of max life: param1 0.2 with lifeMax 500 adds 100.
			caster.life += caster.lifeMax * mConfig.param1;
		}
		else if(EffectType == Skill.EffectEnum.AddRageAbs)
		{
			Debug.Log("Casting Skill type is:" + EffectType + ",Adding ..." + (float)mConfig.param1);
			caster.rage += mConfig.param1;
		}
		else if(EffectType == Skill.EffectEnum.AddAtkRelByHealth) {
			mAtkBonusRel = Fix32.Zero;
			// Needs an exact ratio match: only a life equal to param1 of lifeMax gives param2;
			// otherwise the bonus is 0.
			if(caster.life/caster.lifeMax == mConfig.param1) {
				Debug.Log("Casting Skill type is:" + EffectType + ",Adding..." + (float)mConfig.param1);
				mAtkBonusRel = mConfig.param2;
			}
		}
		else if(EffectType == Skill.EffectEnum.AddAtkRelByRage) {
			mAtkBonusRel = Fix32.Zero;
			if(caster.rage/caster.mConfig.max_rage == mConfig.param1) {
				Debug.Log("Casting Skill type is:" + EffectType + ",Adding..." + (float)mConfig.param1);
				mAtkBonusRel = mConfig.param2;
			}
		}

		
		// A nexteffect of "0" means no chain; otherwise the linked Effect runs with the same
		// caster and target and may chain on in turn.
		if(!mConfig.nexteffect.Equals("0"))
		{
			EffectLoader.GetInstance().getEffectById(mConfig.nexteffect).Tigger(caster,target);
		}

		// Any non-empty lua_script makes this call testFunc, passing caster and target as its
		// arguments.
		if (!mConfig.lua_script.Equals (string.Empty)) {
			//开始执行Lua脚本
			object[] param=new object[]{caster,target};

			LuaScriptMgr.Instance.CallLuaFunction("testFunc",param);
		}

		// Every path returns true.
		return true;
	}
}
