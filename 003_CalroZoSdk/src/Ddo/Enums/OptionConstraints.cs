/*
 * Lists option constraints as one unbroken uint range from 0 to 64, each member with a Description
 * equal to its name. The range splits into four blocks: Only-race 1–19, Not-race 20–36, Only-class
 * 37–50 and Not-class 51–64. Inside each race or class pair of blocks, a Not member lies a fixed
 * distance above its Only partner, but the race and class distances differ, so code that pairs
 * members must use the right offset for each block.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202860U)]
public enum OptionConstraints : uint
{
    /// <summary>
    /// Invalid is the implicit 0 and what an unset field holds.
    /// </summary>
    [Description("Invalid")]
    Invalid,
    /// <summary>
    /// Race Only members run from 1 to 19, and each matching Not member is 19 higher: OnlyHuman 1
    /// pairs with NotHuman 20, and OnlyWildElf 17 with NotWildElf 36.
    /// </summary>
    [Description("OnlyHuman")]
    OnlyHuman = 1u,
    [Description("OnlyDwarf")]
    OnlyDwarf = 2u,
    [Description("OnlyElf")]
    OnlyElf = 3u,
    [Description("OnlyWarforged")]
    OnlyWarforged = 4u,
    [Description("OnlyHalfling")]
    OnlyHalfling = 5u,
    [Description("OnlyHalfElf")]
    OnlyHalfElf = 6u,
    [Description("OnlyHalfOrc")]
    OnlyHalfOrc = 7u,
    [Description("OnlyGnome")]
    OnlyGnome = 8u,
    [Description("OnlyDragonborn")]
    OnlyDragonborn = 9u,
    [Description("OnlyAasimar")]
    OnlyAasimar = 10u,
    [Description("OnlyBladeforged")]
    OnlyBladeforged = 11u,
    [Description("OnlyMorninglord")]
    OnlyMorninglord = 12u,
    [Description("OnlyShadarkai")]
    OnlyShadarkai = 13u,
    [Description("OnlyPurpleDragonKnight")]
    OnlyPurpleDragonKnight = 14u,
    [Description("OnlyDeepGnome")]
    OnlyDeepGnome = 15u,
    [Description("OnlyAasimarScourge")]
    OnlyAasimarScourge = 16u,
    [Description("OnlyWildElf")]
    OnlyWildElf = 17u,
    /// <summary>
    /// OnlyTiefling (18) and OnlyTieflingScoundrel (19) have no Not partner; adding 19 to 18 gives
    /// 37, which is OnlyFighter, not a race value.
    /// </summary>
    [Description("OnlyTiefling")]
    OnlyTiefling = 18u,
    [Description("OnlyTieflingScoundrel")]
    OnlyTieflingScoundrel = 19u,
    [Description("NotHuman")]
    NotHuman = 20u,
    [Description("NotDwarf")]
    NotDwarf = 21u,
    [Description("NotElf")]
    NotElf = 22u,
    [Description("NotWarforged")]
    NotWarforged = 23u,
    [Description("NotHalfling")]
    NotHalfling = 24u,
    [Description("NotHalfElf")]
    NotHalfElf = 25u,
    [Description("NotHalfOrc")]
    NotHalfOrc = 26u,
    [Description("NotGnome")]
    NotGnome = 27u,
    [Description("NotDragonborn")]
    NotDragonborn = 28u,
    [Description("NotAasimar")]
    NotAasimar = 29u,
    [Description("NotBladeforged")]
    NotBladeforged = 30u,
    [Description("NotMorninglord")]
    NotMorninglord = 31u,
    [Description("NotShadarkai")]
    NotShadarkai = 32u,
    [Description("NotPurpleDragonKnight")]
    NotPurpleDragonKnight = 33u,
    [Description("NotDeepGnome")]
    NotDeepGnome = 34u,
    [Description("NotAasimarScourge")]
    NotAasimarScourge = 35u,
    [Description("NotWildElf")]
    NotWildElf = 36u,
    /// <summary>
    /// Class Only members run from 37 to 50, and each Not member is 14 higher: OnlyFighter 37 pairs
    /// with NotFighter 51, and OnlyWarlock 50 with NotWarlock 64.
    /// </summary>
    [Description("OnlyFighter")]
    OnlyFighter = 37u,
    [Description("OnlyWizard")]
    OnlyWizard = 38u,
    [Description("OnlyRogue")]
    OnlyRogue = 39u,
    [Description("OnlyCleric")]
    OnlyCleric = 40u,
    [Description("OnlyPaladin")]
    OnlyPaladin = 41u,
    [Description("OnlyRanger")]
    OnlyRanger = 42u,
    [Description("OnlyBarbarian")]
    OnlyBarbarian = 43u,
    [Description("OnlyBard")]
    OnlyBard = 44u,
    [Description("OnlySorcerer")]
    OnlySorcerer = 45u,
    [Description("OnlyArtificer")]
    OnlyArtificer = 46u,
    [Description("OnlyDruid")]
    OnlyDruid = 47u,
    [Description("OnlyFavoredSoul")]
    OnlyFavoredSoul = 48u,
    [Description("OnlyMonk")]
    OnlyMonk = 49u,
    [Description("OnlyWarlock")]
    OnlyWarlock = 50u,
    [Description("NotFighter")]
    NotFighter = 51u,
    [Description("NotWizard")]
    NotWizard = 52u,
    [Description("NotRogue")]
    NotRogue = 53u,
    [Description("NotCleric")]
    NotCleric = 54u,
    [Description("NotPaladin")]
    NotPaladin = 55u,
    [Description("NotRanger")]
    NotRanger = 56u,
    [Description("NotBarbarian")]
    NotBarbarian = 57u,
    [Description("NotBard")]
    NotBard = 58u,
    [Description("NotSorcerer")]
    NotSorcerer = 59u,
    [Description("NotArtificer")]
    NotArtificer = 60u,
    [Description("NotDruid")]
    NotDruid = 61u,
    [Description("NotFavoredSoul")]
    NotFavoredSoul = 62u,
    [Description("NotMonk")]
    NotMonk = 63u,
    /// <summary>
    /// NotWarlock (64) is the highest value, so a member appended after it falls outside all four
    /// blocks, where neither offset applies.
    /// </summary>
    [Description("NotWarlock")]
    NotWarlock = 64u
}
