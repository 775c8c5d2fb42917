/*
 * Wraps one skill row from config, pairing it with the condition and effect objects the loaders
 * return for its ids. OnPhyPost is polled each physics step and fires only interval-style
 * conditions. Cast is called with the event type that just happened, and it fires the effect only
 * when that type matches the skill's condition and the condition evaluates true. The remaining
 * accessors read straight from the config row or hand out the condition and effect objects.
 */
using UnityEngine;
using System;
using peldevio.toywar;
using FixedMath;

public class Skill
{
    private Condition mCondition;
    private Effect mEffect;
    private Com.Game.Data.SysSkillVo mConfig;
    private Fix32 mTimeElapsed;

    public string mID;
    /// <summary>
    /// The numeric condition and effect ids are cast to int and turned into decimal strings to use
    /// as loader keys, so a config id of 8 looks up "8".
    /// </summary>
    public Skill(Com.Game.Data.SysSkillVo config)
    {
        mConfig = config;
        mID = config.id;
        int conditionId = (int)config.condition;
        mCondition = ConditionLoader.getInstance().getConditionById(conditionId.ToString());
        int effectId = (int)config.effect;
        mEffect = EffectLoader.GetInstance().getEffectById(effectId.ToString());
    }

	/// <summary>
	/// Only the three interval condition types are polled here. The condition gets the step dt, the
	/// caster and this skill, and when it reports true the effect fires on the caster with a null
	/// target.
	/// </summary>
	public void OnPhyPost(Fix32 dt, ObjBehavior caster){
        if (mCondition.CondiTionType == ConditionEnum.onInterval ||
            mCondition.CondiTionType == ConditionEnum.onRageChangeInterval ||
            mCondition.CondiTionType == ConditionEnum.noMoveInterval){
            if (mCondition.OnPhyPost(dt, caster, this)){
                 mEffect.Tigger(caster, null);
            }
        }
	}

    public string GetPrefabName()
    {
        return mConfig.model;
    }

    public int GetSkillType()
    {
        return mConfig.skilltpye;
    }

    public string GetIconName()
    {
        return mConfig.icon;
    }

    /// <summary>
    /// Returns the effect's Tigger result only when the condition type equals conditionId and
    /// evaluates true; before that it plays the special effect unless the config holds "0". Every
    /// other path returns false.
    /// </summary>
    public bool Cast(ConditionEnum conditionId, ObjBehavior caster, ObjBehavior target)
    {
        if (mCondition.CondiTionType == conditionId && mCondition.evaluate(caster, target)) 
        {	
            if(!mConfig.specialeffect.Equals("0")){
				ResourceHandle res = null;
				caster.PlayEffect(mConfig.specialeffect,ref res);
			}
			return mEffect.Tigger(caster, target);
        }
        else if(mCondition.CondiTionType == conditionId && !mCondition.evaluate(caster, target)){
            if(conditionId == ConditionEnum.onHPChange || conditionId == ConditionEnum.onRageChange){
                mEffect.ResetEffect(caster, target);
            }  
        }
		return false;
    }

	public bool isTriggerDestory(){
		if (mConfig.destroy == Com.Game.Data.SKILL_DESTROY.SKILL_DESTROY_TRIGGER)
		{
			return true;
		}
		return false;
	}

	public Fix32 GetPriority(){
		return  mConfig.priority;
	}

	public Condition GetCondition()
	{
		return mCondition;
	}

	public Effect GetEffect()
	{
		return mEffect;
	}

    public void Drop(ObjBehavior ob)
	{
		mEffect.RemoveEffect(ob);
	}

    public enum ConditionEnum
    {
        onKillTarget = 1,
        onDamage = 2,
        onPickupRangeLarger = 3,
        onDeath = 4,
        onKnockDown = 5,
        onTargetHealthRel = 6,
        onCasterHPRemainRel = 7,
        onInterval = 8,
        onAttack = 9,
        onHPChange = 10,
        onRageChangeInterval = 11,
        onDash = 12,
        onDamageAbs = 13,
        noMoveInterval = 14,
        onRageChange = 15,
        onCarry = 16,
    }

    public enum EffectEnum
    {
        AddCasterAtkRel = 1,
        Block = 2,
        CanNotDeath = 3,
        CanNotKnockDown = 4,
        ExtraHarmAbs = 5,
        CasterAtkUpAbs = 6,
        CasterRageUpAbs = 7,
        CasterPickUpRadius = 8,
        SetCasterHealth = 9,
        CasterSpinSpeedupRel = 10,
        RemoveTargetSkill = 11,
        AddAtkByHealthRel = 12,
        CriticalAttack = 13,
        AvoidEffectById = 14,
        Dodge = 15,
        DashEnhance = 16,
        AddHealthRel = 17,
        AddRageAbs = 18,
        AddAtkRelByHealth = 19,
        AddAtkRelByRage = 20,

    }
}
