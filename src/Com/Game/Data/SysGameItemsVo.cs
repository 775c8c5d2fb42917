/*
 * Serializable item row. It holds a localisation index and display text, type, level and quality,
 * icon and model references, attached effect and skill strings, sale and shop flags, and store
 * product data.
 */
namespace Com.Game.Data
{
    using System;
    using UnityEngine;

    [Serializable]
    public class SysGameItemsVo
    {
        public string unikey;
        public string items_id;
        public int langIndex;
        public string name;
        public string describe;
        /// <summary>
        /// type, level and quality are plain ints with no range enforced here.
        /// </summary>
        public int type;
        public int level;
        public int quality;
        public string icon;
        public string model_id;
        public string hero_decorate_param;
        public string attachedhightEff;
        public string attachedskill;
        /// <summary>
        /// 可出售标记
        /// </summary>
        public int sell;
        /// <summary>
        /// 售价
        /// </summary>
        public int selldiamond;
        /// <summary>
        /// 是否可在商店中购买
        /// </summary>
        public int inshop;
        public string offset;
        /// <summary>
        /// 对应苹果appstore中的物品id
        /// </summary>
        public string ProductID;
        /// <summary>
        /// 道具价格
        /// </summary>
        public string ProductPrice;
        /// <summary>
        /// A second localisation index alongside langIndex.
        /// </summary>
        public int langIndex1;
    }
}
