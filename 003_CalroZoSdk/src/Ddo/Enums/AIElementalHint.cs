/*
 * Lists elemental hints for the AI as uint values, one per element, plus Any and All.
 */
using CalroZo.Sdk.Properties;
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000263)]
public enum AIElementalHint : uint
{
    [Description("Undef")] Undef = 0,
    [Description("Negative")] Negative = 1,
    [Description("Fire")] Fire = 2,
    [Description("Electricity")] Electricity = 3,
    [Description("Sonic")] Sonic = 4,
    [Description("Positive")] Positive = 5,
    [Description("Cold")] Cold = 6,
    [Description("Force")] Force = 7,
    [Description("Acid")] Acid = 8,
    /// <summary>
    /// Any (9) and All (10) are plain sequential values, not bit masks, so they cannot be built by
    /// OR-ing element values.
    /// </summary>
    [Description("Any")] Any = 9,
    [Description("All")] All = 10,
}
