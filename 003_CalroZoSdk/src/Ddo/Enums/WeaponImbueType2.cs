/*
 * Names seven imbue kinds at 1 to 7, with Invalid at 0. The same number means another member in
 * WeaponImbueType: 1 is Positive here but Fire there.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>WeaponImbueType2 - 8 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587202688)]
public enum WeaponImbueType2 : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Positive")]
    Positive = 1,
    [Description("Lawful")]
    Lawful = 2,
    [Description("Chaotic")]
    Chaotic = 3,
    [Description("Negative")]
    Negative = 4,
    [Description("Evil")]
    Evil = 5,
    [Description("Good")]
    Good = 6,
    [Description("Light")]
    Light = 7,
}
