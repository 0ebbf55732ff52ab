/*
 * Names five locations plus Undef as uint values 0 to 5 with no gaps. Each Description repeats the
 * member name, so either form identifies the same member.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>ValueDriverLocation - 6 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203339)]
public enum ValueDriverLocation : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Provider")]
    Provider = 1,
    [Description("Originator")]
    Originator = 2,
    [Description("Source")]
    Source = 3,
    [Description("Target")]
    Target = 4,
    [Description("Augment")]
    Augment = 5,
}
