/*
 * Maps extended effect trait codes 0 to 63, with no gaps, to named members. Each member's
 * Description text matches its name, so reading the Description gives the same string as ToString.
 * The numbers are plain ordinals, not bit flags. Related members are spread across the range
 * rather than grouped, so a test for a kind of trait must name each member instead of comparing a
 * range. A raw uint cast to this type gets its name by number, so renumbering a member changes how
 * existing values read.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203012)]
public enum EffectTraitsExtended : uint
{
    /// <summary>
    /// Zero is Undef, so an unset field of this type reads as Undef.
    /// </summary>
    [Description("Undef")]
    Undef = 0,
    /// <summary>
    /// The augment slot colours are scattered: Orange 1, Red 4, Green 20, Yellow 31, Purple 33,
    /// Colorless 41, Blue 49, Sun 62 and Moon 63. Finding a slot trait therefore needs a set of
    /// these nine values, not a range check.
    /// </summary>
    [Description("OrangeAugmentSlot")]
    OrangeAugmentSlot = 1,
    /// <summary>
    /// The Requires members also lie apart, from RequiresBearOwl at 2 to RequiresBearDire at 44.
    /// </summary>
    [Description("RequiresBearOwl")]
    RequiresBearOwl = 2,
    [Description("Silence")]
    Silence = 3,
    [Description("RedAugmentSlot")]
    RedAugmentSlot = 4,
    [Description("CrowdControl")]
    CrowdControl = 5,
    [Description("RequiresElemental")]
    RequiresElemental = 6,
    [Description("Evocation")]
    Evocation = 7,
    [Description("RequiresElementalWater")]
    RequiresElementalWater = 8,
    /// <summary>
    /// The ability damage members sit at 9, 10, 15, 29, 35 and 46, in no ability order.
    /// </summary>
    [Description("CharismaDamage")]
    CharismaDamage = 9,
    [Description("IntelligenceDamage")]
    IntelligenceDamage = 10,
    [Description("DeathPenalty")]
    DeathPenalty = 11,
    [Description("DispelMutationOnDeath")]
    DispelMutationOnDeath = 12,
    [Description("RequiresBear")]
    RequiresBear = 13,
    [Description("Grapple")]
    Grapple = 14,
    [Description("WisdomDamage")]
    WisdomDamage = 15,
    [Description("Compulsion")]
    Compulsion = 16,
    [Description("NoDispelMagic")]
    NoDispelMagic = 17,
    [Description("CosmeticHeadgear")]
    CosmeticHeadgear = 18,
    [Description("MentalControl")]
    MentalControl = 19,
    [Description("GreenAugmentSlot")]
    GreenAugmentSlot = 20,
    [Description("AlternateForm")]
    AlternateForm = 21,
    [Description("WildMagic")]
    WildMagic = 22,
    [Description("CosmeticArmorPreview")]
    CosmeticArmorPreview = 23,
    [Description("AfflictionMagical")]
    AfflictionMagical = 24,
    /// <summary>
    /// The three TemporaryItemEnchantment members are 25, 39 and 56.
    /// </summary>
    [Description("TemporaryItemEnchantmentArtificerPersonal")]
    TemporaryItemEnchantmentArtificerPersonal = 25,
    [Description("RequiresElementalFire")]
    RequiresElementalFire = 26,
    [Description("RequiresWolfDire")]
    RequiresWolfDire = 27,
    [Description("RequiresWolf")]
    RequiresWolf = 28,
    [Description("ConstitutionDamage")]
    ConstitutionDamage = 29,
    [Description("Entangle")]
    Entangle = 30,
    [Description("YellowAugmentSlot")]
    YellowAugmentSlot = 31,
    [Description("Bleed")]
    Bleed = 32,
    [Description("PurpleAugmentSlot")]
    PurpleAugmentSlot = 33,
    [Description("Rage")]
    Rage = 34,
    [Description("DexterityDamage")]
    DexterityDamage = 35,
    [Description("DispelInPublic")]
    DispelInPublic = 36,
    [Description("AfflictionNatural")]
    AfflictionNatural = 37,
    [Description("DispelMutationOnUnequip")]
    DispelMutationOnUnequip = 38,
    [Description("TemporaryItemEnchantment")]
    TemporaryItemEnchantment = 39,
    [Description("RequiresWolfWinter")]
    RequiresWolfWinter = 40,
    [Description("ColorlessAugmentSlot")]
    ColorlessAugmentSlot = 41,
    [Description("RequiresAnimal")]
    RequiresAnimal = 42,
    [Description("CosmeticArmor")]
    CosmeticArmor = 43,
    [Description("RequiresBearDire")]
    RequiresBearDire = 44,
    [Description("RaiseDead")]
    RaiseDead = 45,
    [Description("StrengthDamage")]
    StrengthDamage = 46,
    [Description("Knockdown")]
    Knockdown = 47,
    [Description("NonLegendary")]
    NonLegendary = 48,
    [Description("BlueAugmentSlot")]
    BlueAugmentSlot = 49,
    [Description("AfflictionSupernatural")]
    AfflictionSupernatural = 50,
    [Description("ShardRepairBlessing")]
    ShardRepairBlessing = 51,
    [Description("FireDOT")]
    FireDOT = 52,
    [Description("NewScalingEffects")]
    NewScalingEffects = 53,
    [Description("DeathSpecial")]
    DeathSpecial = 54,
    [Description("Mount")]
    Mount = 55,
    [Description("TemporaryItemEnchantmentSpell")]
    TemporaryItemEnchantmentSpell = 56,
    [Description("Immobilize")]
    Immobilize = 57,
    /// <summary>
    /// Underscores in names such as Ward_Curse are kept in the Description text too.
    /// </summary>
    [Description("Ward_Curse")]
    Ward_Curse = 58,
    [Description("Ward_CC")]
    Ward_CC = 59,
    [Description("Quest_Effect")]
    Quest_Effect = 60,
    [Description("TreasureDeck1")]
    TreasureDeck1 = 61,
    [Description("SunAugmentSlot")]
    SunAugmentSlot = 62,
    /// <summary>
    /// MoonAugmentSlot, at 63, is the highest value.
    /// </summary>
    [Description("MoonAugmentSlot")]
    MoonAugmentSlot = 63
}
