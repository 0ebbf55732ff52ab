/*
 * Names five uint codes. Default at 0 is the value of any unassigned field, and the other members
 * sit at 1, 2, 7 and 8, leaving 3 to 6 unnamed.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202748u)]
public enum Enum230000BC : uint
{
    [Description("Default")]
    Default = 0,
    [Description("Camera_Target")]
    Camera_Target = 1,
    [Description("Camera_Origin")]
    Camera_Origin = 2,
    [Description("physics")]
    physics = 7,
    [Description("Root")]
    Root = 8,
}
