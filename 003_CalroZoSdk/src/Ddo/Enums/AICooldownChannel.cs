/*
 * Names three AI cooldown channels, A to C, as uint values 1 to 3, with Undef at 0.
 */
using CalroZo.Sdk.Properties;
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000221)]
public enum AICooldownChannel : uint
{
    [Description("Undef")] Undef = 0,
    [Description("A")] A = 1,
    [Description("B")] B = 2,
    [Description("C")] C = 3,
}
