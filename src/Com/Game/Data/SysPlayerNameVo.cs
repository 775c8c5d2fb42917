/*
 * Serializable name-table row holding a prefix and a suffix under an id.
 */
namespace Com.Game.Data
{
    using System;
    using UnityEngine;

    [Serializable]
    public class SysPlayerNameVo
    {
        public string unikey;
        public string id;
        public string prefix;
        public string suffix;
    }
}
