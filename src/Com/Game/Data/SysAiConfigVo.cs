/*
 * Serializable row pairing an AI config id with a tree string.
 */
namespace Com.Game.Data
{
    using System;
    using UnityEngine;

    [Serializable]
    public class SysAiConfigVo
    {
        public string unikey;
        public string id;
        public string tree;
    }
}
