/*
 * Serializable map-shrink step: an int id plus Fix32 time, shrink amount and harm.
 */
namespace Com.Game.Data
{
    using FixedMath;
    using System;
    using UnityEngine;

    [Serializable]
    public class SysMapShrinkVo
    {
        public string unikey;
        public int id;
        public Fix32 time;
        public Fix32 shrink;
        public Fix32 harm;
    }
}
