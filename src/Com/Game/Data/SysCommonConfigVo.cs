/*
 * Serializable shared settings: a bool flag, a float time and one Fix32 value.
 */
namespace Com.Game.Data
{
    using FixedMath;
    using System;
    using UnityEngine;

    [Serializable]
    public class SysCommonConfigVo
    {
        public string unikey;
        public string id;
        public bool dr_use;
        public float dr_time;
        public Fix32 br_lifeadd_m;
    }
}
