/*
 * Names special repair kinds as uint codes 0 to 3, with Undef as the zero default and three
 * dragonscale members after it.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230001DD)] // 587203037
public enum ShopSpecialRepairType : uint
{
    [Description("Undef")]
    Undef = 0x00000000,

    [Description("Dragonscale_Black")]
    Dragonscale_Black = 0x00000001,

    [Description("Dragonscale_Blue")]
    Dragonscale_Blue = 0x00000002,

    [Description("Dragonscale_White")]
    Dragonscale_White = 0x00000003,

}
