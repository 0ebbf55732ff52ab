/*
 * Names the six mutation trait codes as uint values 0 to 5. Each member's Description matches its
 * name, and Undef at 0 is the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203121)]
public enum EffectMutationTraits : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Psionic")]
    Psionic = 1,
    [Description("Material")]
    Material = 2,
    [Description("Magic")]
    Magic = 3,
    [Description("Festival")]
    Festival = 4,
    [Description("TemporaryEnchantment")]
    TemporaryEnchantment = 5
}
