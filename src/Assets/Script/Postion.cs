using UnityEngine;

namespace Assets.Script
{
    /// <summary>
    /// Coordinates are doubles, so placing them in a Unity Vector3 narrows them to float.
    /// </summary>
    public partial class Postion
    {
        /// <summary>
        /// 是否支持移动导航
        /// </summary>
        public bool MobileNavigation;
        /// <summary>
        /// 店铺位置X
        /// </summary>
        public double LocationX;
        /// <summary>
        /// 店铺位置Y 楼层号
        /// </summary>
        public double LocationY;
        /// <summary>
        /// 店铺位置Z 
        /// </summary>
        public double LocationZ;
        /// <summary>
        /// 店铺地址
        /// </summary>
        public string Address;
        /// <summary>
        /// U3D对应名称
        /// </summary>
        public string U3dNames;
    }
}
