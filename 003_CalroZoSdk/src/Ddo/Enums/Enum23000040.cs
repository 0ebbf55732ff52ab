/*
 * Names two uint codes besides Invalid at 0: green at 1 and red at 2, with lowercase names and
 * descriptions.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202789u)]
public enum Enum23000040 : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("green")]
    green = 1,
    [Description("red")]
    red = 2,
}
