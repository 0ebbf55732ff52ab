/*
 * Names two summon threat directions, decrease at 1 and increase at 2, with Invalid as the zero
 * default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203240)]
public enum Effect_SpSummonThreat : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("decrease")]
    decrease = 1,
    [Description("increase")]
    increase = 2
}
