/*
 * Serializable battle tuning record held as plain public fields. It covers timers, player and
 * fragment limits, rage, whirlwind, dash, shrink-free combat values and crown settings. Numeric
 * tuning is stored as Fix32, the fixed-point type the simulation tasks also compute with, rather
 * than as float. Per-level data such as exp, scale, life and harm tables is kept as single
 * strings.
 */
namespace Com.Game.Data
{
    using FixedMath;
    using System;
    using UnityEngine;
    using peldevio;

    [Serializable]
    public class SysBattleconfigVo
    {
        public string unikey;
        public string index_str;
        /// <summary>
        /// Credit values (killCredit, crownCredit, expCredit) and crownLevel are plain ints, while
        /// durations and ratios are Fix32.
        /// </summary>
        public int killCredit;
        public Fix32 invincibleTime;
        public Fix32 maxTime;
        public Fix32 KnockDownTime;
        public Fix32 maxPlayer;
        public Fix32 minUnit;
        public Fix32 borderWidth;
        public Fix32 exp_fractNum;
        public Fix32 fractExpBig;
        public Fix32 fractExpSmall;
        public Fix32 LifeFractNum;
        public Fix32 FractLifeBig;
        public Fix32 FractLifeSmall;
        public Fix32 FractDistMin;
        public Fix32 FractDistMax;
        public Fix32 FractRefreshTime;
        public Fix32 FractOnceTime;
        public Fix32 RageMax;
        public Fix32 RageAdd;
        public Fix32 RageThreshold;
        public Fix32 RageDamping;
        public Fix32 RageHarmAdd;
        public Fix32 RageRotAdd;
        public Fix32 windChopRadius;
        public Fix32 windChopHarmRatio;
        public Fix32 windChopTime;
        public Fix32 windChopRotSpeed;
        public Fix32 DashTime;
        public Fix32 DashSpeedRatio;
        public Fix32 DashLifeConsume;
        public Fix32 DashLifeRemain;
        /// <summary>
        /// Held as raw text, not as numbers, like the other list strings below.
        /// </summary>
        public string expList;
        public Fix32 hpDropRatio;
        public Fix32 expRatio;
        public string scaleList;
        public string DashScaleList;
        public string LifeList;
        public string HarmList;
        public Fix32 WindChopForce;
        public Fix32 AiIdOffset;
        //皇冠技能
        public int crownLevel;
        //皇冠技能持续时间
        public Fix32 crownTime;
        //吃皇冠加分
        public int crownCredit;
        public string aiTreeList;
        public int expCredit;
    }
}
