/*
 * Mirrors VfxColor member for member, with the same names at the same values 0 to 15. A value
 * therefore converts by cast; for example, (VfxTransformColor)(uint)VfxColor.Red gives Red at 7.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>VfxTransformColor - 16 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203371)]
public enum VfxTransformColor : uint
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
    /// <summary>
    /// Off at 12 lies between Gen_d and Gen_e, so a range test from Gen_a (8) to Gen_e (13) also
    /// takes in Off.
    /// </summary>
    [Description("Off")]
    Off = 12,
    [Description("Gen_e")]
    Gen_e = 13,
    [Description("Black")]
    Black = 14,
    [Description("Yellow")]
    Yellow = 15,
}
