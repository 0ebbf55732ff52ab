/*
 * A uint enum with Invalid = 0; Slow, Medium and Fast take 1, 2 and 3, so numeric comparison
 * follows that order.
 */
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202904)]
public enum Camera_ShakeSpeed : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,

    [System.ComponentModel.Description("Slow")]
    Slow = 1,

    [System.ComponentModel.Description("Medium")]
    Medium = 2,

    [System.ComponentModel.Description("Fast")]
    Fast = 3
}
