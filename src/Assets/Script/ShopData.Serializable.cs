using System;

namespace Assets.Script
{
    /// <summary>
    /// Plain data for one shop, filled by ReadJson from the host's "Shops" JSON; only the first
    /// location entry is kept.
    /// </summary>
    [Serializable()]
    public partial class ShopData
    {
    }
}
