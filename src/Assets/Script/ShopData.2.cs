using System;

namespace Assets.Script
{
    /// <summary>
    /// Plain data for one shop, filled by ReadJson from the host's "Shops" JSON; only the first
    /// location entry is kept.
    /// </summary>
    [Serializable()]
    public class ShopData
    {
        public int ID { get; set; }
        public int ShopType { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string U3dLogo { get; set; }
        public bool HasOffers { get; set; }
        public bool InEvents { get; set; }
        public string PicUrlBase { get; set; }
        public Postion Locations { get; set; }
    }
}
