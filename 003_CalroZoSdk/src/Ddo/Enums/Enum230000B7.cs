/*
 * Names Invalid at 0 and None at 1, so None is not the default value of this type.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202743u)]
public enum Enum230000B7 : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("None")]
    None = 1,
}
