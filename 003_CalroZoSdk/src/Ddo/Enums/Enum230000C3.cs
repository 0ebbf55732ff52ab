/*
 * Names Default at 0, which an unassigned field holds, and RestBone at 1.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202755u)]
public enum Enum230000C3 : uint
{
    [Description("Default")]
    Default = 0,
    [Description("RestBone")]
    RestBone = 1,
}
