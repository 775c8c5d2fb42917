/*
 * Loads battle tuning from the BaseDataMgr tables into a ScriptableObject and answers stat queries
 * for units. parse(mapid) reads that map's battle row plus the exp, common and map-shrink tables.
 * It fills the serialized sub-configs in place, replaces common and ms, and reloads conditions,
 * effects and skills. parse() refreshes only the exp-table lists and the skill, rage and fract
 * groups from the default battle row. LevelConfig turns a unit row and a level into life, harm,
 * spin speed and scale. Getters without a level argument read the passed unit row or the tables
 * directly on each call rather than the parsed fields.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using peldevio.toywar;
using FixedMath;

using Com.Game.Data;

/// <summary>
/// level, skill, rage, fract and battle are overwritten member by member, so they must already
/// exist (for example, deserialized with the asset), and the level lists must be non-null for Clear
/// to work. common and ms are instead replaced with new objects.
/// </summary>
public class Configs : ScriptableObject
{
    /// <summary> 等级配置 </summary>
    public LevelConfig level;

    /// <summary> 技能配置 </summary>
    public SkillConfig skill;

    /// <summary> 愤怒配置 </summary>
    public RageConfig rage;

    /// <summary> 碎片配置 </summary>
    public FractConfig fract;

    /// <summary> 战斗配置 </summary>
    public BattleConfig battle;

    /// <summary> 其他策划预留配置 </summary>
    public CommonConfig common;

    /// <summary>
    /// Shrink steps in table order, rebuilt from scratch by parse(string), so a caller still
    /// holding the previous list keeps the old entries.
    /// </summary>
    public List<MapShrinkConfig> ms;
    /// <summary>
    /// Sections run in the order written, and an exception in any step, such as a bad number in
    /// HarmList, leaves later sections holding values from the previous parse.
    /// </summary>
    public void parse(string mapid)
    {
        //解析等级配置
        SysBattleconfigVo battleData = BaseDataMgr.instance.GetBattleConfData(mapid);
		string[] expList = battleData.expList.Split(',');
		string[] scaleList = battleData.scaleList.Split(',');
        string[] dashScaleList = battleData.DashScaleList.Split(',');
        string[] harmList = battleData.HarmList.Split(',');
        string[] lifeList = battleData.LifeList.Split(',');

        // Exp rows are looked up by the keys "1", "2" and so on, up to "99", and the loop stops at
        // the first key with no row. List index 0 therefore holds the row keyed "1", and a gap
        // ends the list: rows 1, 2 and 4 yield two entries. The same scan fills scaleList and
        // dashScaleList, so all three lists have the same length.
        level.expList.Clear();
        for (int i = 0; i < 99; i++)
        {
            int index = i + 1;
            if (BaseDataMgr.instance.GetExpConfigData(index.ToString()) == null)
            {
                break;
            }
            level.expList.Add(BaseDataMgr.instance.GetExpConfigData(index.ToString()).needExp);
        }

        level.scaleList.Clear();
        for (int i = 0; i < 99; i++)
        {
            int index = i + 1;
            if (BaseDataMgr.instance.GetExpConfigData(index.ToString()) == null)
            {
                break;
            }
            level.scaleList.Add(BaseDataMgr.instance.GetExpConfigData(index.ToString()).scale);
        }

        level.dashScaleList.Clear();
        for (int i = 0; i < 99; i++)
        {
            int index = i + 1;
           
            if(BaseDataMgr.instance.GetExpConfigData(index.ToString()) == null )
            {
                break;
            }
            level.dashScaleList.Add(BaseDataMgr.instance.GetExpConfigData(index.ToString()).dashScale);
        }

        // HarmList and LifeList are comma-separated strings in the battle row. Each entry goes
        // through Int32.Parse and then into Fix32, so "5,10,20" gives three whole values and an
        // entry such as 12.5 throws FormatException.
        level.harmList.Clear();
		foreach (var s in harmList)
		{
			level.harmList.Add(new Fix32(Int32.Parse(s)));
		}
		// These lengths follow the string, not the exp table, so lifeList and harmList need not
		// match expList in length.
		level.lifeList.Clear();
        int harmToadd;
		foreach (var s in lifeList)
		{
            harmToadd = Int32.Parse(s);

			level.lifeList.Add(new Fix32(harmToadd));
		}


        //解析技能配置
        skill.dashLifeConsume = battleData.DashLifeConsume;
        skill.dashLifeRemain = battleData.DashLifeRemain;
        skill.dashSpeedRatio = battleData.DashSpeedRatio;
        skill.dashTime = battleData.DashTime;
        skill.windChopHarmRatio = battleData.windChopHarmRatio;
        skill.windChopRadius = battleData.windChopRadius;
        skill.windChopRotSpeed = battleData.windChopRotSpeed;
        skill.windChopTime = battleData.windChopTime;

        //解析怒气
        rage.rageMax = battleData.RageMax;
        rage.rageAdd = battleData.RageAdd;
        rage.rageThreshold = battleData.RageThreshold;
        rage.rageDamping = battleData.RageDamping;
        rage.rageHarmAdd = battleData.RageHarmAdd;
        rage.rageRotAdd = battleData.RageRotAdd;

        //解析碎片
        fract.expFractNum = (int)battleData.exp_fractNum;
        fract.fractExpBig = battleData.fractExpBig;
        fract.fractExpSmall = battleData.fractExpSmall;

        fract.lifeFractNum = (int)battleData.LifeFractNum;
        fract.fractLifeBig = battleData.FractLifeBig;
        fract.fractLifeSmall = battleData.FractLifeSmall;
        fract.fracDistMin = battleData.FractDistMin;
        fract.fracDistMax = battleData.FractDistMax;
        fract.fractRefreshTime = battleData.FractRefreshTime;
        fract.fractOnceTime = battleData.FractOnceTime;

        //战斗配置
        battle.killCredit = battleData.killCredit;
        battle.invincibleTime = battleData.invincibleTime;
        battle.knockDownTime = battleData.KnockDownTime;
        battle.maxPlayer = (int)battleData.maxPlayer;
        battle.minUnit = (int)battleData.minUnit;
        battle.borderWidth = battleData.borderWidth;
        battle.forceWindChop = battleData.WindChopForce;
        // A new list is built on each parse, with one string per comma-separated entry, in order.
        battle.aiTree = new List<string>( battleData.aiTreeList.Split(','));

        // Stored one below the table value, so 5 becomes 4. This is the same shift the level lists
        // carry, where index 0 holds the row keyed "1".
        battle.crownLevel = battleData.crownLevel - 1;
        battle.crownTime = battleData.crownTime;
        battle.expCredit = battleData.expCredit;
        battle.crownCredit = battleData.crownCredit;


        //加载所有技能条件
        ConditionLoader.getInstance().Load();
        // Runs on every parse(string), so skill data is reloaded whenever a map's config is
        // parsed. parse() does not reload it.
        EffectLoader.GetInstance().Load();

        SkillMgr.getInstance().loadSkills();

        //解析 DR
        SysCommonConfigVo commonConfig = BaseDataMgr.instance.GetCommonConfigData();
        // common is replaced rather than updated, so a reference to the previous CommonConfig does
        // not see the new values.
        common = new CommonConfig();
        // DR is on unless the global noDR switch is set.
        common.drUse = !MainCSharp.instance.noDR;
        common.drTime = commonConfig.dr_time;
        // Powers of drTime are cached once here: with drTime 0.5, drTime2 is 0.25 and drTime3 is
        // 0.125.
        common.drTime2 = common.drTime * common.drTime;
        common.drTime3 = common.drTime2 * common.drTime;
        //解析补给
        common.brLifeAddM = commonConfig.br_lifeadd_m;


        //解析 ms
        ms = new List<MapShrinkConfig>();
        // Shrink rows use zero-based integer keys, unlike the exp rows that start at "1". The loop
        // has no cap and ends at the first index with no row, so if row 0 is missing, ms stays
        // empty.
        int ms_to_push = 0;
        while(true)
        {
            SysMapShrinkVo cur_shrink = BaseDataMgr.instance.GetMapShrinkData(ms_to_push);
            if(cur_shrink == null)
            {
                break;
            }
            MapShrinkConfig msc = new MapShrinkConfig();
            msc.time = cur_shrink.time;
            msc.shrink = cur_shrink.shrink;
            msc.harm = cur_shrink.harm;
            ms.Add(msc);
            ms_to_push++;
        }
    }

    /// <summary>
    /// Lighter refresh from the default battle row. It rebuilds the three exp-table lists and
    /// copies the skill, rage and fract values. harmList, lifeList, battle, common, ms and the
    /// skill loaders keep whatever the last parse(string) set.
    /// </summary>
    public void parse()
    {
        //解析等级配置
        SysBattleconfigVo battleData = BaseDataMgr.instance.GetBattleConfData();
        string[] expList = battleData.expList.Split(',');
        string[] scaleList = battleData.scaleList.Split(',');
        string[] dashScaleList = battleData.DashScaleList.Split(',');
        string[] harmList = battleData.HarmList.Split(',');
        string[] lifeList = battleData.LifeList.Split(',');

        level.expList.Clear();
        for (int i = 0; i < 99; i++)
        {
            int index = i + 1;
            if (BaseDataMgr.instance.GetExpConfigData(index.ToString()) == null)
            {
                break;
            }
            level.expList.Add(BaseDataMgr.instance.GetExpConfigData(index.ToString()).needExp);
        }

        level.scaleList.Clear();
        for (int i = 0; i < 99; i++)
        {
            int index = i + 1;
            if (BaseDataMgr.instance.GetExpConfigData(index.ToString()) == null)
            {
                break;
            }
            level.scaleList.Add(BaseDataMgr.instance.GetExpConfigData(index.ToString()).scale);
        }

        level.dashScaleList.Clear();
        for (int i = 0; i < 99; i++)
        {
            int index = i + 1;

            if (BaseDataMgr.instance.GetExpConfigData(index.ToString()) == null)
            {
                break;
            }
            level.dashScaleList.Add(BaseDataMgr.instance.GetExpConfigData(index.ToString()).dashScale);
        }


        //解析技能配置
        skill.dashLifeConsume = battleData.DashLifeConsume;
        skill.dashLifeRemain = battleData.DashLifeRemain;
        skill.dashSpeedRatio = battleData.DashSpeedRatio;
        skill.dashTime = battleData.DashTime;
        skill.windChopHarmRatio = battleData.windChopHarmRatio;
        skill.windChopRadius = battleData.windChopRadius;
        skill.windChopRotSpeed = battleData.windChopRotSpeed;
        skill.windChopTime = battleData.windChopTime;

        //解析怒气
        rage.rageMax = battleData.RageMax;
        rage.rageAdd = battleData.RageAdd;
        rage.rageThreshold = battleData.RageThreshold;
        rage.rageDamping = battleData.RageDamping;
        rage.rageHarmAdd = battleData.RageHarmAdd;
        rage.rageRotAdd = battleData.RageRotAdd;

        //解析碎片
        fract.expFractNum = (int)battleData.exp_fractNum;
        fract.fractExpBig = battleData.fractExpBig;
        fract.fractExpSmall = battleData.fractExpSmall;

        fract.lifeFractNum = (int)battleData.LifeFractNum;
        fract.fractLifeBig = battleData.FractLifeBig;
        fract.fractLifeSmall = battleData.FractLifeSmall;
        fract.fracDistMin = battleData.FractDistMin;
        fract.fracDistMax = battleData.FractDistMax;
        fract.fractRefreshTime = battleData.FractRefreshTime;
        fract.fractOnceTime = battleData.FractOnceTime;
    }

    public Fix32 GetHarm(SysUnitsMainVo sumv, int level, Fix32 rage)
    {
        return this.level.GetHarm(sumv, level);
    }
    public Fix32 GetSpinSpeed(SysUnitsMainVo sumv, int level, Fix32 rage)
    {
        // The full-rage boost applies only when rage exactly equals max_rage. With a base speed of
        // 10 and rage_spinspd 1.5, rage at max gives 15, and any lower rage gives 10.
        if (rage == sumv.max_rage)
        {
            return (this.level.GetSpinSpeed(sumv, level) * sumv.rage_spinspd);
        }
        return this.level.GetSpinSpeed(sumv, level);
    }
    public Fix32 GetWindChopHarm(SysUnitsMainVo sumv, int level, Fix32 rage)
    {
        // Skill damage scales the level-based harm by a per-unit ratio: harm 20 with
        // windChopHarmRatio 1.5 gives 30. GetDashHarm does the same with dash_harm_ratio.
        return GetHarm(sumv, level, rage) * sumv.windChopHarmRatio;
    }
    public Fix32 GetDashHarm(SysUnitsMainVo sumv, int level, Fix32 rage)
    {
        return GetHarm(sumv, level, rage) * sumv.dash_harm_ratio;
    }
    public Fix32 GetKnockDownTime(SysUnitsMainVo sumv)
    {
        return sumv.whirlwind_swoonTime;
    }

    Fix32 GetRageAttackRatio(SysUnitsMainVo sumv)
    {
        return sumv.unit_rageAtk;
    }
    Fix32 GetRageSpinSpeedRatio(SysUnitsMainVo sumv)
    {
        return sumv.unit_rageSpin;
    }
    public int GetShopConsume(SysUnitsMainVo sumv)
    {
        return sumv.shop_consume;
    }


    public Fix32 GetDropExpRatio()
    {
        // Reads the default battle row on every call, so the result follows the table even if
        // parse has not run or ran for another map.
        SysBattleconfigVo battleData = BaseDataMgr.instance.GetBattleConfData();
        return battleData.expRatio;
    }

    public Fix32 GetTimePerGame(string key)
    {
        SysBattleconfigVo battleData = BaseDataMgr.instance.GetBattleConfData(key);
        return battleData.maxTime;
    }

    public Fix32 GetTimePerGames()
    {
        SysBattleconfigVo battleData = BaseDataMgr.instance.GetBattleConfData();
        return battleData.maxTime;
    }
    public Fix32 GetRageThreshold()
    {
        SysBattleconfigVo battleData = BaseDataMgr.instance.GetBattleConfData();
        return battleData.RageThreshold;
    }

    public Fix32 GetDropHpRatio()
    {
        SysBattleconfigVo battleData = BaseDataMgr.instance.GetBattleConfData();
        return battleData.hpDropRatio;
    }

    public string GetPlayerIcon(string key)
    {
        SysUnitsMainVo unitData = BaseDataMgr.instance.GetUnitsMainData(key);
        // A missing unit row gives an empty icon name instead of throwing.
        if (unitData == null)
        {
            return string.Empty;
        }
        return unitData.icon;
    }
    public Fix32 GetAiIDoffset()
    {
        SysBattleconfigVo battleData = BaseDataMgr.instance.GetBattleConfData();
        return battleData.AiIdOffset;
    }
    public Fix32 GetCrownTime(string key)
    {
        SysBattleconfigVo battleData = BaseDataMgr.instance.GetBattleConfData(key);
        return battleData.crownTime;
    }

    public string GetCNTex(string key)
    {
        SysLanguageVo data = BaseDataMgr.instance.GetLanguageData(key);
        return data.chinese;
    }

    public string GetENTex(string key)
    {
        SysLanguageVo data = BaseDataMgr.instance.GetLanguageData(key);
        return data.english;
    }

    public string GetTex(string key, string lang)
    {
        SysLanguageVo data = BaseDataMgr.instance.GetLanguageData(key);
        // The language name must match exactly and is case-sensitive, so any other value,
        // including "Chinese", yields an empty string.
        if (lang == "chinese")
        {
            return data.chinese;
        }
        if (lang == "english")
        {
            return data.english;
        }
        return string.Empty;
    }
}

[Serializable]
public class FractConfig
{
    /// <summary> 经验碎片数量 </summary>
	public int expFractNum;

    /// <summary> 大经验 </summary>
	public Fix32 fractExpBig;

    /// <summary> 小经验 </summary>
	public Fix32 fractExpSmall;

    /// <summary> 生命碎片数量 </summary>
	public int lifeFractNum;

    /// <summary> 大生命 </summary>
	public Fix32 fractLifeBig;

    /// <summary> 小生命 </summary>
	public Fix32 fractLifeSmall;

    /// <summary> 碎片洒落最小距离 </summary>
	public Fix32 fracDistMin;

    /// <summary> 碎片洒落最大距离 </summary>
	public Fix32 fracDistMax;

    /// <summary> 碎片刷新时间 </summary>
	public Fix32 fractRefreshTime;
    
    /// <summary> 一次刷新时间 </summary>
	public Fix32 fractOnceTime;

}

/// <summary>
/// Per-level data filled by Configs.parse. The Get methods either clamp the level into a list or
/// compute the value from the unit row.
/// </summary>
[Serializable]
public class LevelConfig
{
    /// <summary>每级经验</summary>
    public List<Fix32> expList;

    /// <summary>等级缩放</summary>
    public List<Fix32> scaleList;

    /// <summary>冲刺等级缩放</summary>
    public List<Fix32> dashScaleList;

	/// <summary>等级对应生命值</summary>
	public List<Fix32> lifeList;

    /// <summary>等级对应伤害值</summary>
    public List<Fix32> harmList;

    public Fix32 GetExp(int level)
    {
        // Levels past the table reuse the last entry: with 10 entries, level 15 reads index 9. A
        // negative level or an empty list makes the indexer throw ArgumentOutOfRangeException.
        return expList[Mathf.Min(level, expList.Count - 1)];
    }

    public Fix32 GetScale(SysUnitsMainVo sumv, int level)
    {
        // Table scale is multiplied by the unit's own scale, so 1.2 at this level on a unit with
        // scale 2 gives 2.4. GetDashScale uses the dash list the same way.
        return scaleList[Mathf.Min(level, scaleList.Count - 1)] * sumv.scale;
    }

    public Fix32 GetDashScale(SysUnitsMainVo sumv, int level)
    {
		return dashScaleList[Mathf.Min(level, dashScaleList.Count - 1)] * sumv.scale;
	}

	public Fix32 GetLife(SysUnitsMainVo sumv, int level)
	{
		// Linear growth computed from the unit row, not from lifeList: initial_maxhp 100, level 3,
		// upgrade_hp 0.1 and hp_base 50 give 100 + 3 × 0.1 × 50 = 115. The level is not clamped
		// here.
		return sumv.initial_maxhp + (Fix32)level * sumv.upgrade_hp * sumv.hp_base;

	}

	public Fix32 GetHarm(SysUnitsMainVo sumv, int level)
    {
		// Same linear form for attack: initial_attack plus level × upgrade_attack × attack_base.
		return sumv.initial_attack + (Fix32)level * sumv.upgrade_attack * sumv.attack_base;
	}

    public Fix32 GetSpinSpeed(SysUnitsMainVo sumv, int level)
    {
		// Growth is relative to the starting speed, that is, initial_spinSpd × (1 + level ×
		// upgrade_spinspeed). A speed of 10 at level 3 with 0.2 gives 16.
		return sumv.initial_spinSpd + (Fix32)level * sumv.upgrade_spinspeed * sumv.initial_spinSpd;

	}
}

/// <summary>
/// One row of the map-shrink table, copied field by field by parse(string).
/// </summary>
public class MapShrinkConfig
{
    public Fix32 time;
    public Fix32 shrink;
    public Fix32 harm;
}

[Serializable]
public class RageConfig
{
    /// <summary> 最大值 </summary>
    public Fix32 rageMax;
    
    /// <summary> 增加率 </summary>
    public Fix32 rageAdd;

    /// <summary> 弹开速度 </summary>
    public Fix32 rageThreshold;

    /// <summary> 速度衰减 </summary>
    public Fix32 rageDamping;

    /// <summary> 满怒伤害增益率 </summary>
    public Fix32 rageHarmAdd;

    /// <summary> 满怒旋转增益率 </summary>
    public Fix32 rageRotAdd;
}

[Serializable]
public class SkillConfig
{
    /// <summary> 飓风半径 </summary>
    public Fix32 windChopRadius;

    /// <summary> 飓风伤害 </summary>
    public Fix32 windChopHarmRatio;

    /// <summary>飓风时间 </summary>
    public Fix32 windChopTime;

    /// <summary> 飓风旋转速度 </summary>
    public Fix32 windChopRotSpeed;

    /// <summary> 冲刺时间 </summary>
    public Fix32 dashTime;

    /// <summary> 冲刺速率 </summary>
    public Fix32 dashSpeedRatio;

    /// <summary> 冲刺消费生命值 </summary>
    public Fix32 dashLifeConsume;

    /// <summary> 冲刺生命剩余比 </summary>
    public Fix32 dashLifeRemain;

}
