/*
 * Names Undef at 0, the value of any unassigned field, and NoTerrain at 1.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202761u)]
public enum Enum230000C9 : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("NoTerrain")]
    NoTerrain = 1,
}
