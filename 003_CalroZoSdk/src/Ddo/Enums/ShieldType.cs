/*
 * Names shield kinds as contiguous uint codes 0 to 5 with Description labels, Undef at zero, so
 * any raw value above 5 names no member.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230000A1)] // 587202721
public enum ShieldType : uint
{
    [Description("Undef")]
    Undef = 0x00000000,

    [Description("Buckler")]
    Buckler = 0x00000001,

    [Description("Small")]
    Small = 0x00000002,

    [Description("Tower")]
    Tower = 0x00000003,

    [Description("Large")]
    Large = 0x00000004,

    [Description("Orb")]
    Orb = 0x00000005,

}
