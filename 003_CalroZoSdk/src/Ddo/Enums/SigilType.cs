/*
 * Names sigil kinds as contiguous uint codes 0 to 6 with Description labels.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000230)] // 587203120
public enum SigilType : uint
{
    [Description("Undef")]
    Undef = 0x00000000,

    [Description("Silver")]
    Silver = 0x00000001,

    [Description("Copper")]
    Copper = 0x00000002,

    [Description("Platinum")]
    Platinum = 0x00000003,

    [Description("Gold")]
    Gold = 0x00000004,

    /// <summary>
    /// None (5) is a different member from Undef (0), so code testing for no sigil has to check the
    /// one it means.
    /// </summary>
    [Description("None")]
    None = 0x00000005,

    [Description("Hardcore")]
    Hardcore = 0x00000006,

}
