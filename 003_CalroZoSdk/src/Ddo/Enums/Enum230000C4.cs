/*
 * Names only 4, 5 and 6, with no member at 0. An unassigned field of this type therefore holds an
 * unnamed value that formats as "0".
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202756u)]
public enum Enum230000C4 : uint
{
    [Description("Unspecified")]
    Unspecified = 4,
    [Description("DefaultDecal")]
    DefaultDecal = 5,
    [Description("DefaultLight")]
    DefaultLight = 6,
}
