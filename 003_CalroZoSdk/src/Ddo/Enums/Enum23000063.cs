/*
 * Names nine uint codes: Undef at 0, then eight members running without a gap from Error at 1 to
 * Log at 8. Each Description matches its member name, and any value above 8 is unnamed.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202659u)]
public enum Enum23000063 : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Error")]
    Error = 1,
    [Description("Combat")]
    Combat = 2,
    [Description("Admin")]
    Admin = 3,
    [Description("Standard")]
    Standard = 4,
    [Description("Say")]
    Say = 5,
    [Description("Tell")]
    Tell = 6,
    [Description("Emote")]
    Emote = 7,
    [Description("Log")]
    Log = 8,
}
