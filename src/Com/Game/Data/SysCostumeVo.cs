/*
 * Serializable row linking a costume id to its name and resource string.
 */
namespace Com.Game.Data
{
    using System;
    using UnityEngine;

    [Serializable]
    public class SysCostumeVo
    {
        public string unikey;
        public string id;
        public string name;
        public string resource;
    }
}
