/*
 * Names Invalid at 0 and English at 1, and no other uint has a name.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202682u)]
public enum Enum2300007A : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("English")]
    English = 1,
}
