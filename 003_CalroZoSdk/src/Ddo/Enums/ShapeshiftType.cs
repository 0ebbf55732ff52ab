/*
 * Names shapeshift forms as uint codes with Description labels; Invalid sits at zero, so
 * default(ShapeshiftType) is Invalid.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230002AF)] // 587203247
public enum ShapeshiftType : uint
{
    [Description("Invalid")]
    Invalid = 0x00000000,

    [Description("Bear")]
    Bear = 0x00000001,

    [Description("Wolf")]
    Wolf = 0x00000002,

    [Description("Wolf_Dire")]
    Wolf_Dire = 0x00000003,

    [Description("Bear_Owl")]
    Bear_Owl = 0x00000004,

    [Description("Wolf_Winter")]
    Wolf_Winter = 0x00000005,

    [Description("Bear_Dire")]
    Bear_Dire = 0x00000006,

    /// <summary>
    /// Codes 7 and 0xA are skipped (Bear_Dire is 6, Elemental_Fire 8, Elemental_water 9,
    /// ForceOfNature 0xB), so a raw uint of 7 or 0xA casts without error but matches no member.
    /// </summary>
    [Description("Elemental_Fire")]
    Elemental_Fire = 0x00000008,

    /// <summary>
    /// The lower-case w is kept in both the name and the Description, so a case-sensitive
    /// Enum.Parse must spell it this way.
    /// </summary>
    [Description("Elemental_water")]
    Elemental_water = 0x00000009,

    [Description("ForceOfNature")]
    ForceOfNature = 0x0000000B,

    [Description("Elemental_Earth")]
    Elemental_Earth = 0x0000000C,

    [Description("Elemental_Air")]
    Elemental_Air = 0x0000000D,

    [Description("Wolf_Plague")]
    Wolf_Plague = 0x0000000E,

    [Description("ThornKin")]
    ThornKin = 0x0000000F,

    [Description("HiveMaster")]
    HiveMaster = 0x00000010,

    [Description("HiveKeeper")]
    HiveKeeper = 0x00000011,

    [Description("Wolf_Blighted")]
    Wolf_Blighted = 0x00000012,

    [Description("ThornKnight")]
    ThornKnight = 0x00000013,

}
