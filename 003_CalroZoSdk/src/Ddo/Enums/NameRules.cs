/*
 * Holds four uint constants, 0x10000001 to 0x10000004, which differ only in the lowest digit; no
 * member is 0, so default(NameRules) has no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202987U)]
public enum NameRules : uint
{
    [Description("Shanda")]
    Shanda = 0x10000001u,
    [Description("Codemasters")]
    Codemasters = 0x10000002u,
    [Description("Sakura")]
    Sakura = 0x10000003u,
    [Description("Letsgame")]
    Letsgame = 0x10000004u
}
