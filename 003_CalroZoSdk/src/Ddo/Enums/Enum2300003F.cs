/*
 * Names five uint codes in which Invalid at 0 is separate from None at 2. An unassigned field of
 * this type reads as Invalid, not None.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202788u)]
public enum Enum2300003F : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Fun")]
    Fun = 1,
    [Description("None")]
    None = 2,
    [Description("Low")]
    Low = 3,
    [Description("Normal")]
    Normal = 4,
}
