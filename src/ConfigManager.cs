using System.Collections.Generic;
using FixedMath;
using UnityEngine;

/// <summary>
/// Owns the one Configs object the whole game reads (readers keep the reference), with every
/// section in place before the first Configs.parse fills it from the tables.
/// </summary>
public class ConfigManager
{
    private static ConfigManager s_instance;

    public readonly Configs configs;

    public static ConfigManager instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new ConfigManager();
            }
            return s_instance;
        }
    }

    private ConfigManager()
    {
        configs = ScriptableObject.CreateInstance<Configs>();
        configs.level = new LevelConfig();
        configs.level.expList = new List<Fix32>();
        configs.level.scaleList = new List<Fix32>();
        configs.level.dashScaleList = new List<Fix32>();
        configs.level.lifeList = new List<Fix32>();
        configs.level.harmList = new List<Fix32>();
        configs.skill = new SkillConfig();
        configs.rage = new RageConfig();
        configs.fract = new FractConfig();
        configs.battle = new BattleConfig();
        configs.common = new CommonConfig();
        configs.ms = new List<MapShrinkConfig>();
    }
}
