/*
 * Serializable per-level row: exp needed, plus body and dash scale in Fix32; camera height alone
 * is a float.
 */
namespace Com.Game.Data
{
    using FixedMath;
    using System;
    using UnityEngine;

    [Serializable]
    public class SysExpConfigVo
    {
        public string unikey;
        public string level;
        public Fix32 needExp;
        public Fix32 scale;
        public Fix32 dashScale;
        public float cameraheight;
    }
}
