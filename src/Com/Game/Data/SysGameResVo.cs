/*
 * Serializable resource row: an id with its path, int type, group, count, note and bundle name.
 */
namespace Com.Game.Data
{
    using System;
    using UnityEngine;

    [Serializable]
    public class SysGameResVo
    {
        public string unikey;
        public string id;
        public string path;
        public int type;
        public string group;
        public int count;
        public string note;
        public string bundle;
    }
}
