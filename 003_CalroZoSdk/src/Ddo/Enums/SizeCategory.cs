/*
 * Names size categories as uint codes with Description labels, Undef at zero.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300009D)] // 587202717
public enum SizeCategory : uint
{
    [Description("Undef")]
    Undef = 0x00000000,

    [Description("Tiny")]
    Tiny = 0x00000001,

    [Description("Small")]
    Small = 0x00000002,

    [Description("Medium")]
    Medium = 0x00000003,

    [Description("Large")]
    Large = 0x00000004,

    [Description("Huge")]
    Huge = 0x00000005,

    [Description("Gargantuan")]
    Gargantuan = 0x00000006,

    [Description("Colossal")]
    Colossal = 0x00000007,

    /// <summary>
    /// Diminutive and Fine take 0xA and 0xB after unnamed 8 and 9, so comparing raw codes places
    /// them above Colossal (7), not below Tiny (1).
    /// </summary>
    [Description("Diminutive")]
    Diminutive = 0x0000000A,

    [Description("Fine")]
    Fine = 0x0000000B,

}
