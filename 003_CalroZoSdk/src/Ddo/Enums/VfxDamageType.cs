/*
 * Names damage types for effects, with Invalid at 0 and the rest at 16 to 29 with no gaps among
 * them. Raw values 1 to 15 cast to the type without error but have no member, so Enum.IsDefined
 * returns false for them.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>VfxDamageType - 15 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203355)]
public enum VfxDamageType : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Electric")]
    Electric = 16,
    [Description("Physical")]
    Physical = 17,
    [Description("Fire")]
    Fire = 18,
    [Description("Shadow")]
    Shadow = 19,
    [Description("Cold")]
    Cold = 20,
    [Description("Force")]
    Force = 21,
    [Description("Acid")]
    Acid = 22,
    [Description("Poison")]
    Poison = 23,
    [Description("Artillery")]
    Artillery = 24,
    [Description("Water")]
    Water = 25,
    [Description("Shadow_Lowparticle")]
    Shadow_Lowparticle = 26,
    [Description("Greenflame_lowparticle")]
    Greenflame_lowparticle = 27,
    [Description("Chaos")]
    Chaos = 28,
    [Description("Hydra")]
    Hydra = 29
}
