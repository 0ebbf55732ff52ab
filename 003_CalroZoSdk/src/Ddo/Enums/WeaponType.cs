/*
 * Gives each weapon kind a fixed uint code, so a raw number can be cast to WeaponType and shown by
 * name. Every value is written out, and the codes skip 5, 0xA, 0xF, 0x14, 0x19 and 0x36, which
 * leaves 54 named members. Each Description string matches its member name exactly, so text read
 * through the attribute equals what ToString gives. Renaming a member without changing its string
 * would make the two differ.
 */
#pragma warning disable CS1591
#nullable enable
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;


/// <summary>
/// The EnumSource argument is different on each enum in this namespace. No member value here is
/// computed from it, so it stays as written when members are added.
/// </summary>
[EnumSource(0x2300000Du)]
public enum WeaponType : uint
{
    /// <summary>
    /// Undef holds 0, so default(WeaponType) and any unset field of this type read as Undef rather
    /// than as a number with no name.
    /// </summary>
    [System.ComponentModel.Description("Undef")]
    Undef = 0,
    [System.ComponentModel.Description("Rapier")]
    Rapier = 1u,
    [System.ComponentModel.Description("Longsword")]
    Longsword = 2u,
    [System.ComponentModel.Description("Shortbow")]
    Shortbow = 3u,
    [System.ComponentModel.Description("Longbow")]
    Longbow = 4u,
    /// <summary>
    /// Code 5 has no name. The cast (WeaponType)5u still compiles and holds 5, but Enum.IsDefined
    /// returns false and ToString gives "5". A number from outside needs that check before its name
    /// is relied on.
    /// </summary>
    [System.ComponentModel.Description("Dagger")]
    Dagger = 6u,
    [System.ComponentModel.Description("Scimitar")]
    Scimitar = 7u,
    [System.ComponentModel.Description("RepeatingLightCrossbow")]
    RepeatingLightCrossbow = 8u,
    [System.ComponentModel.Description("Shuriken")]
    Shuriken = 9u,
    [System.ComponentModel.Description("Greatsword")]
    Greatsword = 0xBu,
    [System.ComponentModel.Description("Javelin")]
    Javelin = 0xCu,
    [System.ComponentModel.Description("Bastardsword")]
    Bastardsword = 0xDu,
    [System.ComponentModel.Description("Shortsword")]
    Shortsword = 0xEu,
    [System.ComponentModel.Description("LightCrossbow")]
    LightCrossbow = 0x10u,
    [System.ComponentModel.Description("RepeatingHeavyCrossbow")]
    RepeatingHeavyCrossbow = 0x11u,
    [System.ComponentModel.Description("HeavyCrossbow")]
    HeavyCrossbow = 0x12u,
    [System.ComponentModel.Description("GreatCrossbow")]
    GreatCrossbow = 0x13u,
    [System.ComponentModel.Description("Greataxe")]
    Greataxe = 0x15u,
    [System.ComponentModel.Description("HeavyMace")]
    HeavyMace = 0x16u,
    [System.ComponentModel.Description("Battleaxe")]
    Battleaxe = 0x17u,
    [System.ComponentModel.Description("HandCrossbow")]
    HandCrossbow = 0x18u,
    [System.ComponentModel.Description("Unarmed")]
    Unarmed = 0x1Au,
    [System.ComponentModel.Description("Warhammer")]
    Warhammer = 0x1Bu,
    [System.ComponentModel.Description("Club")]
    Club = 0x1Cu,
    [System.ComponentModel.Description("Quarterstaff")]
    Quarterstaff = 0x1Du,
    [System.ComponentModel.Description("FullBlade")]
    FullBlade = 0x1Eu,
    [System.ComponentModel.Description("LightHammer")]
    LightHammer = 0x1Fu,
    [System.ComponentModel.Description("Kukri")]
    Kukri = 0x20u,
    [System.ComponentModel.Description("TwoBladedSword")]
    TwoBladedSword = 0x21u,
    [System.ComponentModel.Description("Sickle")]
    Sickle = 0x22u,
    [System.ComponentModel.Description("DoubleMace")]
    DoubleMace = 0x23u,
    [System.ComponentModel.Description("Kama")]
    Kama = 0x24u,
    [System.ComponentModel.Description("Khopesh")]
    Khopesh = 0x25u,
    [System.ComponentModel.Description("HeavyPick")]
    HeavyPick = 0x26u,
    [System.ComponentModel.Description("Dart")]
    Dart = 0x27u,
    [System.ComponentModel.Description("Greatclub")]
    Greatclub = 0x28u,
    [System.ComponentModel.Description("HookedHammer")]
    HookedHammer = 0x29u,
    [System.ComponentModel.Description("DwarvenWarAxe")]
    DwarvenWarAxe = 0x2Au,
    [System.ComponentModel.Description("ThrowingAxe")]
    ThrowingAxe = 0x2Bu,
    [System.ComponentModel.Description("Lightmace")]
    Lightmace = 0x2Cu,
    [System.ComponentModel.Description("Maul")]
    Maul = 0x2Du,
    [System.ComponentModel.Description("OrcDoubleAxe")]
    OrcDoubleAxe = 0x2Eu,
    [System.ComponentModel.Description("TwoBladedScimitar")]
    TwoBladedScimitar = 0x2Fu,
    [System.ComponentModel.Description("Falchion")]
    Falchion = 0x30u,
    [System.ComponentModel.Description("Morningstar")]
    Morningstar = 0x31u,
    /// <summary>
    /// Shield here is 0x32 and Runearm is 0x38, which differ from the members with the same names
    /// in WeenieType. Converting between the two enums therefore has to go by name, not by casting
    /// the number.
    /// </summary>
    [System.ComponentModel.Description("Shield")]
    Shield = 0x32u,
    [System.ComponentModel.Description("ThrowingDagger")]
    ThrowingDagger = 0x33u,
    [System.ComponentModel.Description("LightPick")]
    LightPick = 0x34u,
    [System.ComponentModel.Description("Handaxe")]
    Handaxe = 0x35u,
    /// <summary>
    /// 0x36 is skipped, so the run from 0x20 stops at Handaxe (0x35) and picks up again here at
    /// 0x37. Handaxe plus one is not a member.
    /// </summary>
    [System.ComponentModel.Description("ThrowingHammer")]
    ThrowingHammer = 0x37u,
    [System.ComponentModel.Description("Runearm")]
    Runearm = 0x38u,
    [System.ComponentModel.Description("Chain")]
    Chain = 0x39u,
    [System.ComponentModel.Description("Polearm")]
    Polearm = 0x3Au,
    [System.ComponentModel.Description("Handwraps")]
    Handwraps = 0x3Bu,
}
