/*
 * Serializable localisation row: one text id with Chinese, English and Portuguese columns.
 */
namespace Com.Game.Data
{
    using System;
    using UnityEngine;

    [Serializable]
    public class SysLanguageVo
    {
        public string unikey;
        public string id;
        public string chinese;
        public string english;
        public string portugues;
    }
}
