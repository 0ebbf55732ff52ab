/*
 * Names a uint-backed set with Invalid at 0 and further members at 3, 4, 5, 15, 17, 18 and 19,
 * each described by its own name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587202813u)]
    public enum Enum230000FD: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
        [Description("FingerChar")]
        FingerChar = 3u,
        [Description("FingerID")]
        FingerID = 4u,
        [Description("FingerAccount")]
        FingerAccount = 5u,
        /// <summary>
        /// Nothing is named 6 through 14 or 16, so casting those numbers yields unnamed values.
        /// </summary>
        [Description("Version")]
        Version = 15u,
        [Description("Broadcast")]
        Broadcast = 17u,
        [Description("Dumpadmintable")]
        Dumpadmintable = 18u,
        [Description("MiscDebug")]
        MiscDebug = 19u,
    }
}
