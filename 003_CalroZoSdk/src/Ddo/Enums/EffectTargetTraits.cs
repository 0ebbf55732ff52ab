/*
 * Names the effect target trait codes. No member has the value 2, so a raw 2 cast to this type has
 * no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203008)]
public enum EffectTargetTraits : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("PvE")]
    PvE = 1,
    [Description("PvP")]
    PvP = 3
}
