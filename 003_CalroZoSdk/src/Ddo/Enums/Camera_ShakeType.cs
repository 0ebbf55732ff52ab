/*
 * A uint enum with Invalid = 0, but Medium, Large and Small take 1, 2 and 3, so comparing values
 * does not rank them by size.
 */
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202903)]
public enum Camera_ShakeType : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,

    [System.ComponentModel.Description("Medium")]
    Medium = 1,

    [System.ComponentModel.Description("Large")]
    Large = 2,

    [System.ComponentModel.Description("Small")]
    Small = 3
}
