/*
 * Names Undef at 0, Obvious at 1, Hidden at 2 and NeverSeen at 4. The type has no Flags attribute,
 * so a combined value such as 3 formats as "3" rather than as names.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202750u)]
public enum Enum230000BE : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Obvious")]
    Obvious = 1,
    [Description("Hidden")]
    Hidden = 2,
    [Description("NeverSeen")]
    NeverSeen = 4,
}
