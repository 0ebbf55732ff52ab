/*
 * Only Invalid = 0 and Test = 7 are named; values 1 to 6 have no member.
 */
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203304)]
public enum CastleType : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,

    [System.ComponentModel.Description("Test")]
    Test = 7
}
