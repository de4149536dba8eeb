using System;

namespace Assets.Script
{
    /// <summary>
    /// One shop location; U3dNames holds the scene object name used to find where the shop's logo
    /// is placed.
    /// </summary>
    [Serializable()]
    public partial class Postion
    {
    }
}
