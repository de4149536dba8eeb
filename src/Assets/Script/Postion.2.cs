using System;

namespace Assets.Script
{
    /// <summary>
    /// One shop location; U3dNames holds the scene object name used to find where the shop's logo
    /// is placed.
    /// </summary>
    [Serializable()]
    public class Postion
    {
        public bool MobileNavigation { get; set; }
        public double LocationX { get; set; }
        public double LocationY { get; set; }
        public double LocationZ { get; set; }
        public string Address { get; set; }
        public string U3dNames { get; set; }
    }
}
