/*
 * Names two leaf colors at 1 and 2, with Invalid at 0 and Off at 3.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>VfxLeaf - 4 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203066)]
public enum VfxLeaf : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Green")]
    Green = 1,
    [Description("Pink")]
    Pink = 2,
    [Description("Off")]
    Off = 3,
}
