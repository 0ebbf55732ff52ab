/*
 * Names societies as uint codes 0 to 4 with Description labels; None is zero and so is the enum's
 * default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300014C)] // 587202892
public enum Society : uint
{
    [Description("None")]
    None = 0x00000000,

    [Description("HouseKundarek")]
    HouseKundarek = 0x00000001,

    [Description("ChurchOfTheSilverFlame")]
    ChurchOfTheSilverFlame = 0x00000002,

    [Description("TheTwelve")]
    TheTwelve = 0x00000003,

    [Description("HouseOrien")]
    HouseOrien = 0x00000004,

}
