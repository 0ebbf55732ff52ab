/*
 * Names three impulse kinds by uint value; Undef, at 0, is the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230001D6)]
public enum ImpulseType : uint
{
    [Description("Undef")]
    Undef = 0x0,
    [Description("Control")]
    Control = 0x1,
    [Description("Physics")]
    Physics = 0x2,
}
