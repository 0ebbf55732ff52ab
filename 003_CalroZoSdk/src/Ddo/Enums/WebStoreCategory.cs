/*
 * Labels store categories with uint codes from 0 to 0x30, each written out. Only 0x19 has no
 * member, so there are 48 names. Invalid is 0 and is what an unassigned value of this type reads
 * as. As in the neighbouring enums, every Description repeats its member name, so the attribute
 * text and ToString agree.
 */
#pragma warning disable CS1591
#nullable enable
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;


/// <summary>
/// This EnumSource argument differs from the one on each other enum shown. The member values do not
/// depend on it.
/// </summary>
[EnumSource(0x2300023Fu)]
public enum WebStoreCategory : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,
    [System.ComponentModel.Description("Potions")]
    Potions = 1u,
    [System.ComponentModel.Description("Weapons")]
    Weapons = 2u,
    [System.ComponentModel.Description("Armor")]
    Armor = 3u,
    [System.ComponentModel.Description("Ammo")]
    Ammo = 4u,
    [System.ComponentModel.Description("PotionsAndRods")]
    PotionsAndRods = 5u,
    [System.ComponentModel.Description("WandsAndScrolls")]
    WandsAndScrolls = 6u,
    [System.ComponentModel.Description("Misc")]
    Misc = 7u,
    [System.ComponentModel.Description("Hirelings")]
    Hirelings = 8u,
    [System.ComponentModel.Description("Scrolls")]
    Scrolls = 9u,
    [System.ComponentModel.Description("SpellComponents")]
    SpellComponents = 0xAu,
    [System.ComponentModel.Description("Tavern")]
    Tavern = 0xBu,
    [System.ComponentModel.Description("Wands")]
    Wands = 0xCu,
    /// <summary>
    /// Default_Magic (0xD) and Default_Melee (0x11) are not next to each other, so the Default_
    /// entries do not form a continuous range of codes.
    /// </summary>
    [System.ComponentModel.Description("Default_Magic")]
    Default_Magic = 0xDu,
    [System.ComponentModel.Description("Featured1")]
    Featured1 = 0xEu,
    [System.ComponentModel.Description("Featured2")]
    Featured2 = 0xFu,
    [System.ComponentModel.Description("Crafting")]
    Crafting = 0x10u,
    [System.ComponentModel.Description("Default_Melee")]
    Default_Melee = 0x11u,
    [System.ComponentModel.Description("Advancement")]
    Advancement = 0x12u,
    [System.ComponentModel.Description("Travel")]
    Travel = 0x13u,
    [System.ComponentModel.Description("Appearance")]
    Appearance = 0x14u,
    [System.ComponentModel.Description("CharacterSlots")]
    CharacterSlots = 0x15u,
    [System.ComponentModel.Description("Reincarnation")]
    Reincarnation = 0x16u,
    [System.ComponentModel.Description("GuildAmenities")]
    GuildAmenities = 0x17u,
    [System.ComponentModel.Description("Cosmetic")]
    Cosmetic = 0x18u,
    /// <summary>
    /// No member takes 0x19, which falls between Cosmetic and this one. Casting 0x19u gives a value
    /// that Enum.IsDefined rejects and that prints as "25".
    /// </summary>
    [System.ComponentModel.Description("GuildAugmentLarge")]
    GuildAugmentLarge = 0x1Au,
    /// <summary>
    /// The four GuildAugment sizes run Large 0x1A, Tiny 0x1B, Medium 0x1C, Small 0x1D. Sorting or
    /// comparing their values does not put them in order of size.
    /// </summary>
    [System.ComponentModel.Description("GuildAugmentTiny")]
    GuildAugmentTiny = 0x1Bu,
    [System.ComponentModel.Description("GuildAugmentMedium")]
    GuildAugmentMedium = 0x1Cu,
    [System.ComponentModel.Description("GuildAugmentSmall")]
    GuildAugmentSmall = 0x1Du,
    [System.ComponentModel.Description("CharacterBank")]
    CharacterBank = 0x1Eu,
    [System.ComponentModel.Description("InventorySpace")]
    InventorySpace = 0x1Fu,
    [System.ComponentModel.Description("SharedBank")]
    SharedBank = 0x20u,
    [System.ComponentModel.Description("CompanionTricks")]
    CompanionTricks = 0x21u,
    [System.ComponentModel.Description("CreatureCompanions")]
    CreatureCompanions = 0x22u,
    [System.ComponentModel.Description("CompanionGear")]
    CompanionGear = 0x23u,
    [System.ComponentModel.Description("TomeUpgrades")]
    TomeUpgrades = 0x24u,
    [System.ComponentModel.Description("Tomes")]
    Tomes = 0x25u,
    [System.ComponentModel.Description("Shards")]
    Shards = 0x26u,
    /// <summary>
    /// The stat tome codes run Con, Fate, Wis, Int, Cha, Dex, Str from 0x27 to 0x2D. The bonus
    /// members of WebStore_FilteringAttribute use a different order, so no fixed offset turns one
    /// into the other.
    /// </summary>
    [System.ComponentModel.Description("ConTomes")]
    ConTomes = 0x27u,
    [System.ComponentModel.Description("FateTomes")]
    FateTomes = 0x28u,
    [System.ComponentModel.Description("WisTomes")]
    WisTomes = 0x29u,
    [System.ComponentModel.Description("IntTomes")]
    IntTomes = 0x2Au,
    [System.ComponentModel.Description("ChaTomes")]
    ChaTomes = 0x2Bu,
    [System.ComponentModel.Description("DexTomes")]
    DexTomes = 0x2Cu,
    [System.ComponentModel.Description("StrTomes")]
    StrTomes = 0x2Du,
    [System.ComponentModel.Description("Account")]
    Account = 0x2Eu,
    [System.ComponentModel.Description("HallofHeroes")]
    HallofHeroes = 0x2Fu,
    [System.ComponentModel.Description("RacesAndClasses")]
    RacesAndClasses = 0x30u,
}
