/*
 * Rates load in steps of ten, Low 10 to VeryHigh 40, with Undef at 0 as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203053u)]
public enum CurrentLoad : uint
{
    [Description("Undef")] Undef = 0u,
    [Description("Low")] Low = 10u,
    [Description("Medium")] Medium = 20u,
    [Description("High")] High = 30u,
    [Description("VeryHigh")] VeryHigh = 40u
}
