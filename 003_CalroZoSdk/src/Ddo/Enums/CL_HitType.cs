/*
 * Gives hit kind names uint values from Invalid = 0 to PunchWeapon = 18, with each Description
 * matching its member name. Because Invalid is 0, it is also default(CL_HitType).
 */
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202691)]
public enum CL_HitType : uint
{
    [System.ComponentModel.Description("Invalid")]
    Invalid = 0,

    /// <summary>
    /// Values 1, 9, 10 and 15 have no member, so Sword starts at 2 and a cast from any of those
    /// four gives an unnamed value.
    /// </summary>
    [System.ComponentModel.Description("Sword")]
    Sword = 2,

    [System.ComponentModel.Description("Axe")]
    Axe = 3,

    [System.ComponentModel.Description("Magic")]
    Magic = 4,

    [System.ComponentModel.Description("Bow")]
    Bow = 5,

    [System.ComponentModel.Description("Shield")]
    Shield = 6,

    [System.ComponentModel.Description("Item")]
    Item = 7,

    [System.ComponentModel.Description("CrossBow")]
    CrossBow = 8,

    [System.ComponentModel.Description("Staff")]
    Staff = 11,

    [System.ComponentModel.Description("Thrown")]
    Thrown = 12,

    [System.ComponentModel.Description("Knife")]
    Knife = 13,

    [System.ComponentModel.Description("TwoHandedSword")]
    TwoHandedSword = 14,

    [System.ComponentModel.Description("Chain")]
    Chain = 16,

    [System.ComponentModel.Description("Polearm")]
    Polearm = 17,

    [System.ComponentModel.Description("PunchWeapon")]
    PunchWeapon = 18
}
