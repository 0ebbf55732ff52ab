/*
 * Names three link display modes as uint codes 1 to 3; zero, the default, matches no member.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230001EC)] // 587203052
public enum ShowEntityLinks : uint
{
    [Description("PathLinks")]
    PathLinks = 0x00000001,

    [Description("NoLinks")]
    NoLinks = 0x00000002,

    [Description("AllLinks")]
    AllLinks = 0x00000003,

}
