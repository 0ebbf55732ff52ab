/*
 * Names only Invalid at 0, so any other uint cast to this type has no name.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202628u)]
public enum Enum23000044 : uint
{
    [Description("Invalid")]
    Invalid = 0,
}
