/*
 * Names the effect colors as uint values 0 to 15 with no gaps, with Invalid at 0.
 * VfxTransformColor uses identical names and values but is a separate type, so values pass between
 * the two only through a cast.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>VfxColor - 16 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203100)]
public enum VfxColor : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Purple")]
    Purple = 1,
    [Description("Brown")]
    Brown = 2,
    [Description("White")]
    White = 3,
    [Description("Orange")]
    Orange = 4,
    [Description("Blue")]
    Blue = 5,
    [Description("Green")]
    Green = 6,
    [Description("Red")]
    Red = 7,
    [Description("Gen_a")]
    Gen_a = 8,
    [Description("Gen_b")]
    Gen_b = 9,
    [Description("Gen_c")]
    Gen_c = 10,
    [Description("Gen_d")]
    Gen_d = 11,
    [Description("Off")]
    Off = 12,
    [Description("Gen_e")]
    Gen_e = 13,
    [Description("Black")]
    Black = 14,
    [Description("Yellow")]
    Yellow = 15,
}
