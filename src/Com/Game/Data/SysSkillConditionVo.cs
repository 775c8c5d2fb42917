/*
 * Serializable skill-condition row: an id and three Fix32 parameters named only by position.
 */
namespace Com.Game.Data
{
    using FixedMath;
    using System;
    using UnityEngine;
    using peldevio;

    [Serializable]
    public class SysSkillConditionVo
    {
        public string unikey;
        public string id;
        public Fix32 param1;
        public Fix32 param2;
        public Fix32 param3;
    }
}
