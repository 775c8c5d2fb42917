/*
 * Serializable per-unit row. It holds identity and art references, initial and upgrade values for
 * hp, attack and spin speed, rage, dash and whirlwind tuning, shop cost, grass sight, and skill
 * and costume strings. Numeric game values are Fix32; shop_consume and weapontype are the only int
 * fields.
 */
namespace Com.Game.Data
{
    using System;
    using FixedMath;
    using UnityEngine;

    [Serializable]
    public class SysUnitsMainVo
    {
        public string unikey;
        public string str_index;
        public string hero_id;
        public Fix32 gender;
        public string icon;
        public string model;
        public Fix32 scale;
        public string orginal_Skin;
        /// <summary>
        /// A string key of the same type as SysWeaponVo.weapon_id.
        /// </summary>
        public string weapon_id;
        public Fix32 rare;
        public Fix32 exchange_cost;
        public Fix32 repeatValue;
        public Fix32 initial_maxhp;
        public Fix32 upgrade_hp;
        public Fix32 initial_attack;
        public Fix32 attack_base;
        /// <summary>
        /// SysBattleconfigVo has a field of the same name; this one is per unit.
        /// </summary>
        public Fix32 windChopHarmRatio;
        public Fix32 hp_base;
        public Fix32 upgrade_attack;
        public Fix32 dash_harm_ratio;
        public Fix32 initial_speed;
        public Fix32 initial_spinSpd;
        public Fix32 upgrade_spinspeed;
        public Fix32 max_rage;
        public Fix32 distanceRage_AcumRatio;
        public Fix32 distanceHp_costValue;
        public Fix32 unit_rageAtk;
        public Fix32 unit_rageSpin;
        public Fix32 unit_rageHp;
        public Fix32 whirlwind_swoonRange;
        public Fix32 whirlwind_swoonTime;
        public Fix32 whirlwind_lastTime;
        public int shop_consume;
        public Fix32 rage_restoreInterval;
        public Fix32 rage_restore;
        public Fix32 rage_dash;
        public Fix32 rage_whirlwind;
        public Fix32 rage_spinspd;
        public string description;
        public string skill;
        public Fix32 grass_sight;
        public string costume;
        public int weapontype;
    }
}
