/*
 * Names four compass directions at 1 to 4, with Invalid at 0 and Off at 5. Off is a separate
 * member, not the default; the default is Invalid.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>VfxDirection - 6 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203245)]
public enum VfxDirection : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("South")]
    South = 1,
    [Description("East")]
    East = 2,
    [Description("West")]
    West = 3,
    [Description("North")]
    North = 4,
    [Description("Off")]
    Off = 5,
}
