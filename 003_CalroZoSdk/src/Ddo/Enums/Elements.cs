/*
 * Names element and surface pairs. Earth takes 1 to 3 and Water 4 to 6, and each run lists
 * ControlledSurface, UncontrolledSurface and NoSurface in the same order, with Invalid at 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202772)]
public enum Elements : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Earth_ControlledSurface")]
    Earth_ControlledSurface = 1,
    [Description("Earth_UncontrolledSurface")]
    Earth_UncontrolledSurface = 2,
    [Description("Earth_NoSurface")]
    Earth_NoSurface = 3,
    [Description("Water_ControlledSurface")]
    Water_ControlledSurface = 4,
    [Description("Water_UncontrolledSurface")]
    Water_UncontrolledSurface = 5,
    [Description("Water_NoSurface")]
    Water_NoSurface = 6
}
