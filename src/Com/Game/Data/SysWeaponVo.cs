namespace Com.Game.Data
{
    using FixedMath;
    using System;
    using UnityEngine;

    /// <summary>
    /// Row of the weapon table; length and width size the weapon.
    /// </summary>
    [Serializable]
    public class SysWeaponVo
    {
        public string unikey;
        public string weapon_id;
        public string weapon_model;
        public Fix32 length;
        public Fix32 width;
    }
}
