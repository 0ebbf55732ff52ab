/*
 * Names Invalid at 0, Camera at 3 and Default at 5. Default is not this type's zero value, so an
 * unassigned field reads as Invalid.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202763u)]
public enum Enum230000CB : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Camera")]
    Camera = 3,
    [Description("Default")]
    Default = 5,
}
