/*
 * Names society ranks as uint codes 0 to 4; Invalid is the zero default, and the remaining codes
 * rise from Distinguished to Sponsored.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300014D)] // 587202893
public enum SocietyRank : uint
{
    [Description("Invalid")]
    Invalid = 0x00000000,

    [Description("Distinguished")]
    Distinguished = 0x00000001,

    [Description("Exemplary")]
    Exemplary = 0x00000002,

    [Description("PreSponsored")]
    PreSponsored = 0x00000003,

    [Description("Sponsored")]
    Sponsored = 0x00000004,

}
