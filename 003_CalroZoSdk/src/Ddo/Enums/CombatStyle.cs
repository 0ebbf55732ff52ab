/*
 * Lists combat styles as consecutive uint codes 0 to 24, each with a Description that reads as its
 * name, with Undef at 0 as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202879)]
public enum CombatStyle : uint
{
    [Description("Undef")]
    Undef = 0,
    /// <summary>
    /// A C# identifier cannot begin with a digit, so the member is _1hand while its Description
    /// keeps 1hand. Text lookup by member name and by Description therefore differ for this one
    /// value.
    /// </summary>
    [Description("1hand")]
    _1hand = 1,
    [Description("TwoHandedSword")]
    TwoHandedSword = 2,
    [Description("Axe")]
    Axe = 3,
    [Description("Bow")]
    Bow = 4,
    [Description("Crossbow")]
    Crossbow = 5,
    [Description("Dual")]
    Dual = 6,
    [Description("Knife")]
    Knife = 7,
    [Description("Magic")]
    Magic = 8,
    [Description("Staff")]
    Staff = 9,
    [Description("Shield")]
    Shield = 10,
    [Description("Thrown")]
    Thrown = 11,
    [Description("Unarmed")]
    Unarmed = 12,
    /// <summary>
    /// Shield pairings are separate codes, Unarmed_Shield 13 and Thrown_Shield 14, not a bit added
    /// to Unarmed 12 or Thrown 11.
    /// </summary>
    [Description("Unarmed_Shield")]
    Unarmed_Shield = 13,
    [Description("Thrown_Shield")]
    Thrown_Shield = 14,
    [Description("RepeatingCrossbow")]
    RepeatingCrossbow = 15,
    [Description("Wolf_Form")]
    Wolf_Form = 16,
    [Description("Bear_Form")]
    Bear_Form = 17,
    [Description("Chain")]
    Chain = 18,
    [Description("Polearm")]
    Polearm = 19,
    [Description("PunchWeapon")]
    PunchWeapon = 20,
    [Description("EldritchBlast")]
    EldritchBlast = 21,
    [Description("NPCRunearm")]
    NPCRunearm = 22,
    [Description("DualCrossbow")]
    DualCrossbow = 23,
    [Description("Claw")]
    Claw = 24
}
