/*
 * Names anti-addiction states as uint values 0 to 3, with Undef as the default 0 and Normal, Tired
 * and Unhealthy following in that order.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230001fcU)]
public enum AntiAddictionState : uint
{
    [Description("Undef")]
    Undef = 0U,
    [Description("Normal")]
    Normal = 1U,
    [Description("Tired")]
    Tired = 2U,
    [Description("Unhealthy")]
    Unhealthy = 3U,
}
