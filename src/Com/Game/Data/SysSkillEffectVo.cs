/*
 * Serializable skill-effect row: a Fix32 type, three positional Fix32 parameters, and nexteffect
 * and lua_script strings.
 */
namespace Com.Game.Data
{
    using FixedMath;
    using System;
    using UnityEngine;

    [Serializable]
    public class SysSkillEffectVo
    {
        public string unikey;
        public string id;
        public Fix32 type;
        public Fix32 param1;
        public Fix32 param2;
        public Fix32 param3;
        public string nexteffect;
        public string lua_script;
    }
}
