/*
 * Assigns the unsigned 32-bit codes 0 to 0x0d, without gaps, to iconic kinds, each with a
 * Description repeating its name.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using System.ComponentModel;
using CalroZo.Sdk.Properties;

[EnumSource(0x230002DB)]
public enum IconicType : uint
{
    /// <summary>
    /// Undef (0) and None (1) are distinct: default(IconicType) is Undef, so a check against None
    /// does not match a zero-filled value.
    /// </summary>
    [Description("Undef")]
    Undef = 0x00000000,
    [Description("None")]
    None = 0x00000001,
    [Description("Bladeforged")]
    Bladeforged = 0x00000002,
    [Description("Morninglord")]
    Morninglord = 0x00000003,
    [Description("PurpleDragonKnight")]
    PurpleDragonKnight = 0x00000004,
    [Description("ShadarKai")]
    ShadarKai = 0x00000005,
    [Description("DeepGnome")]
    DeepGnome = 0x00000006,
    [Description("AasimarScourge")]
    AasimarScourge = 0x00000007,
    [Description("TieflingScoundrel")]
    TieflingScoundrel = 0x00000008,
    [Description("ShifterIconic")]
    ShifterIconic = 0x00000009,
    [Description("TabaxiIconic")]
    TabaxiIconic = 0x0000000a,
    [Description("EladrinIconic")]
    EladrinIconic = 0x0000000b,
    [Description("DhampirIconic")]
    DhampirIconic = 0x0000000c,
    [Description("DuergarIconic")]
    DuergarIconic = 0x0000000d,
}
