/*
 * Maps object kinds to uint codes that are spread far apart instead of counting up from zero, with
 * 55 members declared in ascending order. No member has the value 0, so default(WeenieType) or an
 * unset field prints as "0" and fails Enum.IsDefined instead of naming a kind. As in the
 * neighbouring enums, every Description matches its member name.
 */
#pragma warning disable CS1591
#nullable enable
using System;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;


/// <summary>
/// This EnumSource argument differs from the one on each other enum in this namespace.
/// </summary>
[EnumSource(0x23000065u)]
public enum WeenieType : uint
{
    /// <summary>
    /// Trap has the smallest code, and it is the only one below 0x00010000.
    /// </summary>
    [System.ComponentModel.Description("Trap")]
    Trap = 0x0000010Fu,
    [System.ComponentModel.Description("Chest")]
    Chest = 0x00010003u,
    /// <summary>
    /// Many codes share the low half 0x0081 and differ only in the high half, yet the enum has no
    /// [Flags] attribute. Shield 0x00010081 OR Weapon 0x00020081 gives 0x00030081, which is
    /// Clothing, so combining members bitwise produces a different kind, not a set of kinds.
    /// </summary>
    [System.ComponentModel.Description("Shield")]
    Shield = 0x00010081u,
    [System.ComponentModel.Description("Weapon")]
    Weapon = 0x00020081u,
    /// <summary>
    /// Henchman and Clothing share the high half 0x0003 and differ only in the low half (0x004F
    /// against 0x0081). Keeping only the high half of a code therefore cannot tell these two apart.
    /// </summary>
    [System.ComponentModel.Description("Henchman")]
    Henchman = 0x0003004Fu,
    [System.ComponentModel.Description("Clothing")]
    Clothing = 0x00030081u,
    [System.ComponentModel.Description("Armor")]
    Armor = 0x00040081u,
    [System.ComponentModel.Description("DungeonMaster")]
    DungeonMaster = 0x00050001u,
    [System.ComponentModel.Description("Missile")]
    Missile = 0x00060081u,
    [System.ComponentModel.Description("GeneratorController")]
    GeneratorController = 0x00070001u,
    [System.ComponentModel.Description("Jewelry")]
    Jewelry = 0x00070081u,
    [System.ComponentModel.Description("AmenityHookShop")]
    AmenityHookShop = 0x00080003u,
    [System.ComponentModel.Description("Gem")]
    Gem = 0x00080081u,
    [System.ComponentModel.Description("WorldPropertyBox")]
    WorldPropertyBox = 0x00090001u,
    [System.ComponentModel.Description("Door")]
    Door = 0x00090081u,
    [System.ComponentModel.Description("Spell")]
    Spell = 0x000A0081u,
    [System.ComponentModel.Description("Potion")]
    Potion = 0x000B0081u,
    [System.ComponentModel.Description("Key")]
    Key = 0x000C0081u,
    [System.ComponentModel.Description("Augment")]
    Augment = 0x000D0081u,
    [System.ComponentModel.Description("Tool")]
    Tool = 0x000E0081u,
    [System.ComponentModel.Description("Coin")]
    Coin = 0x000F0081u,
    [System.ComponentModel.Description("AmenityManager")]
    AmenityManager = 0x00100001u,
    [System.ComponentModel.Description("Ring")]
    Ring = 0x00100081u,
    [System.ComponentModel.Description("AssistantAmenityManager")]
    AssistantAmenityManager = 0x00110001u,
    [System.ComponentModel.Description("Wand")]
    Wand = 0x00110081u,
    [System.ComponentModel.Description("Component")]
    Component = 0x00120081u,
    [System.ComponentModel.Description("Breakable")]
    Breakable = 0x00130081u,
    [System.ComponentModel.Description("Scroll")]
    Scroll = 0x00140081u,
    [System.ComponentModel.Description("Collectable")]
    Collectable = 0x00150081u,
    [System.ComponentModel.Description("ControlBox")]
    ControlBox = 0x00160081u,
    [System.ComponentModel.Description("Enigma")]
    Enigma = 0x00170081u,
    [System.ComponentModel.Description("BagOfSingletons")]
    BagOfSingletons = 0x00180081u,
    [System.ComponentModel.Description("Text")]
    Text = 0x00190081u,
    [System.ComponentModel.Description("EldritchDevice")]
    EldritchDevice = 0x00200081u,
    [System.ComponentModel.Description("CosmeticPetToken")]
    CosmeticPetToken = 0x00300081u,
    [System.ComponentModel.Description("CosmeticPetTrickToken")]
    CosmeticPetTrickToken = 0x00310081u,
    [System.ComponentModel.Description("CosmeticPetGearToken")]
    CosmeticPetGearToken = 0x00320081u,
    [System.ComponentModel.Description("CosmeticPet")]
    CosmeticPet = 0x00330081u,
    [System.ComponentModel.Description("SentientItemGlyph")]
    SentientItemGlyph = 0x00340081u,
    [System.ComponentModel.Description("Card")]
    Card = 0x00350081u,
    [System.ComponentModel.Description("Mount")]
    Mount = 0x00360081u,
    [System.ComponentModel.Description("MountToken")]
    MountToken = 0x00370081u,
    [System.ComponentModel.Description("ExperienceStone")]
    ExperienceStone = 0x00390081u,
    [System.ComponentModel.Description("MusicSheet")]
    MusicSheet = 0x00400081u,
    [System.ComponentModel.Description("Activator")]
    Activator = 0x00500001u,
    [System.ComponentModel.Description("Waypoint")]
    Waypoint = 0x00500081u,
    [System.ComponentModel.Description("Ingredient")]
    Ingredient = 0x02100081u,
    [System.ComponentModel.Description("SoulGem")]
    SoulGem = 0x02200081u,
    [System.ComponentModel.Description("OnceADayItem")]
    OnceADayItem = 0x02300081u,
    [System.ComponentModel.Description("Restpoint")]
    Restpoint = 0x02400081u,
    [System.ComponentModel.Description("Soulstone")]
    Soulstone = 0x02500081u,
    [System.ComponentModel.Description("PuzzlePiece")]
    PuzzlePiece = 0x02600081u,
    [System.ComponentModel.Description("Contract")]
    Contract = 0x02700081u,
    [System.ComponentModel.Description("GuildXPSigil")]
    GuildXPSigil = 0x02800081u,
    /// <summary>
    /// Runearm here is 0x02900081, while WeaponType.Runearm is 0x38. Casting a WeaponType to
    /// WeenieType lands on a value with no name, so a conversion between the two has to go by
    /// member name.
    /// </summary>
    [System.ComponentModel.Description("Runearm")]
    Runearm = 0x02900081u,
}
