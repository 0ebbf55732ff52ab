/*
 * Assigns unsigned 32-bit codes to permission kinds, each with a Description repeating its name.
 * The type is not marked [Flags], and its codes are sequential rather than single bits: Visit 1 |
 * Storage 2 gives 3, which is Permissions.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using System.ComponentModel;
using CalroZo.Sdk.Properties;

[EnumSource(0x23000252)]
public enum HousingPermissionType : uint
{
    [Description("Undef")]
    Undef = 0x00000000,
    [Description("Visit")]
    Visit = 0x00000001,
    [Description("Storage")]
    Storage = 0x00000002,
    [Description("Permissions")]
    Permissions = 0x00000003,
    /// <summary>
    /// Codes 4 and 5 have no member, so PlaceAmenity starts at 6, and a cast from 4 yields an
    /// unnamed value.
    /// </summary>
    [Description("PlaceAmenity")]
    PlaceAmenity = 0x00000006,
    [Description("UseAmenity")]
    UseAmenity = 0x00000007,
    [Description("BootCharacter")]
    BootCharacter = 0x00000008,
    [Description("UpgradeAirship")]
    UpgradeAirship = 0x00000009,
    /// <summary>
    /// Guild chest permissions run from 0x0a to 0x0f, small tiers then large tiers. The Shiproom
    /// ones follow at 0x11 to 0x16, after OverwriteAmenity at 0x10.
    /// </summary>
    [Description("SmallGuildChest")]
    SmallGuildChest = 0x0000000a,
    [Description("SmallGuildChest2")]
    SmallGuildChest2 = 0x0000000b,
    [Description("SmallGuildChest3")]
    SmallGuildChest3 = 0x0000000c,
    [Description("LargeGuildChest")]
    LargeGuildChest = 0x0000000d,
    [Description("LargeGuildChest2")]
    LargeGuildChest2 = 0x0000000e,
    [Description("LargeGuildChest3")]
    LargeGuildChest3 = 0x0000000f,
    [Description("OverwriteAmenity")]
    OverwriteAmenity = 0x00000010,
    [Description("ShiproomGeneral_1")]
    ShiproomGeneral_1 = 0x00000011,
    [Description("ShiproomGeneral_2")]
    ShiproomGeneral_2 = 0x00000012,
    [Description("ShiproomGeneral_3")]
    ShiproomGeneral_3 = 0x00000013,
    [Description("ShiproomOfficer_1")]
    ShiproomOfficer_1 = 0x00000014,
    [Description("ShiproomOfficer_2")]
    ShiproomOfficer_2 = 0x00000015,
    [Description("ShiproomOfficer_3")]
    ShiproomOfficer_3 = 0x00000016,
}
