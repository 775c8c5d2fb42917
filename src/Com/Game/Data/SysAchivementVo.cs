/*
 * Serializable achievement row: identifiers, description text, an int condition and a reward
 * string.
 */
namespace Com.Game.Data
{
    using System;
    using UnityEngine;

    [Serializable]
    public class SysAchivementVo
    {
        public string unikey;
        public string id;
        public string desc;
        public int condition;
        public string reward;
    }
}
