/*
 * Serializable skill row. Text and art references are strings, condition, effect, destroy and
 * priority are Fix32, and skilltpye is an int.
 */
namespace Com.Game.Data
{
    using FixedMath;
    using System;
    using UnityEngine;

    [Serializable]
    public class SysSkillVo
    {
        public string unikey;
        public string id;
        public string name;
        public string description;
        public Fix32 condition;
        public Fix32 effect;
        public Fix32 destroy;
        public string model;
        public string icon;
        public string specialeffect;
        public int skilltpye;
        public Fix32 priority;
    }
}
