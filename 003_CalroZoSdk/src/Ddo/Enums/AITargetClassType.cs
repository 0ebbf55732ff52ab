/*
 * Sorts AI targets into four class types, arcane caster, divine caster, melee and ranged, as uint
 * values 1 to 4.
 */
using CalroZo.Sdk.Properties;
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300029f)]
public enum AITargetClassType : uint
{
    [Description("Undef")] Undef = 0,
    [Description("ArcaneCaster")] ArcaneCaster = 1,
    [Description("DivineCaster")] DivineCaster = 2,
    [Description("Melee")] Melee = 3,
    [Description("Ranged")] Ranged = 4,
}
