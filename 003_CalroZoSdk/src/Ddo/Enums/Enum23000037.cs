/*
 * Names seven uint codes: Invalid at 0, three Earth_ members at 1 to 3 and three Water_ members at
 * 4 to 6. Both groups run in the same order, so each Water code is its Earth counterpart plus 3
 * (Earth_NoSurface 3, Water_NoSurface 6).
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202772u)]
public enum Enum23000037 : uint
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
    Water_NoSurface = 6,
}
