using UnityEngine;

namespace Assets.Script
{
    /// <summary>
    /// Plain data holder with no checks on its fields. Locations stays null until assigned.
    /// </summary>
    public partial class ShopData
    {
        /// <summary>
        /// Shop ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 店铺类型
        /// </summary>
        public int ShopType;
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 店铺简称
        /// </summary>
        public string ShortName;
        /// <summary>
        /// U3d中Logo名称
        /// </summary>
        public string U3dLogo;
        /// <summary>
        /// 位置
        /// </summary>
        public Postion Locations;
        /// <summary>
        /// 是否有优惠信息
        /// </summary>
        public bool HasOffers;
        /// <summary>
        /// 是否有活动
        /// </summary>
        public bool InEvents;
        /// <summary>
        /// 商店图片链接
        /// </summary>
        public string PicUrlBase;
    }
}
