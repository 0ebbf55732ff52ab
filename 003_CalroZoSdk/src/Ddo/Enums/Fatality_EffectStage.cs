/*
 * Numbers stages of a fatality effect as uint values with Description display strings.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300010F)]
public enum Fatality_EffectStage : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Delete")]
    Delete = 1,
    /// <summary>
    /// The Description keeps the hyphen that a C# identifier cannot contain.
    /// </summary>
    [Description("Pre-Delete")]
    Pre__Delete = 2,
    [Description("Rest")]
    Rest = 3,
    [Description("Start")]
    Start = 4,
}
