/*
 * Lists blood colors as uint codes 0 to 7, where None at 6 is a named choice distinct from Invalid
 * at 0, the default value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202709)]
public enum Content_BloodColor : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Purple")]
    Purple = 1,
    [Description("Green")]
    Green = 2,
    [Description("Red")]
    Red = 3,
    [Description("Blue")]
    Blue = 4,
    [Description("Black")]
    Black = 5,
    [Description("None")]
    None = 6,
    [Description("Yellow")]
    Yellow = 7
}
