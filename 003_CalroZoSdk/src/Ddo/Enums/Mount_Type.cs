/*
 * Maps uint codes to mount type names, and each member's Description repeats its name exactly. The
 * 68 members run from 0 to 0x43 without a gap, so every value in that range names a member and no
 * value above 0x43 does. Members with related names are not grouped by value, so code must test
 * for each member it needs rather than for a numeric range.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(587203366)]
public enum Mount_Type : uint {
    /// <summary>
    /// Undef, 0, is default(Mount_Type), so an unset field or a newly allocated array element reads
    /// as Undef.
    /// </summary>
    [Description("Undef")]
    Undef = 0x0,
    [Description("Horse_Basic")]
    Horse_Basic = 0x1,
    [Description("Horse_Black")]
    Horse_Black = 0x2,
    [Description("Horse_White")]
    Horse_White = 0x3,
    [Description("Horse_Bay")]
    Horse_Bay = 0x4,
    [Description("Horse_Sorrel")]
    Horse_Sorrel = 0x5,
    [Description("Horse_Buckskin")]
    Horse_Buckskin = 0x6,
    [Description("Horse_Palomino")]
    Horse_Palomino = 0x7,
    [Description("Horse_War_Duke")]
    Horse_War_Duke = 0x8,
    [Description("Horse_Dun")]
    Horse_Dun = 0x9,
    [Description("Nightmare_Base")]
    Nightmare_Base = 0xA,
    /// <summary>
    /// The season numbers in the names don't follow the values: Nightmare_Hardcore_Season_2 is 0xB,
    /// Horse_Hardcore_Season_3 is 0xF, Season_4 is 0x13, and Seasons 5 and 6 are 0x17 and 0x18.
    /// </summary>
    [Description("Nightmare_Hardcore_Season_2")]
    Nightmare_Hardcore_Season_2 = 0xB,
    [Description("Unicorn_Base")]
    Unicorn_Base = 0xC,
    [Description("Nightmare_Bone_Devil_Armor")]
    Nightmare_Bone_Devil_Armor = 0xD,
    [Description("Unicorn_Black_Base")]
    Unicorn_Black_Base = 0xE,
    [Description("Horse_Hardcore_Season_3")]
    Horse_Hardcore_Season_3 = 0xF,
    [Description("Phantom_Steed_Base")]
    Phantom_Steed_Base = 0x10,
    [Description("Unicorn_Armored_U48")]
    Unicorn_Armored_U48 = 0x11,
    [Description("Unicorn_Black_Armored_U48")]
    Unicorn_Black_Armored_U48 = 0x12,
    [Description("Horse_Hardcore_Season_4")]
    Horse_Hardcore_Season_4 = 0x13,
    [Description("Horse_Saltmarsh_Pirate_U50")]
    Horse_Saltmarsh_Pirate_U50 = 0x14,
    [Description("Horse_Saltmarsh_Lizardfolk_U50")]
    Horse_Saltmarsh_Lizardfolk_U50 = 0x15,
    [Description("Horse_Saltmarsh_Pirate_U50_Brown")]
    Horse_Saltmarsh_Pirate_U50_Brown = 0x16,
    [Description("Horse_Hardcore_Season_5")]
    Horse_Hardcore_Season_5 = 0x17,
    [Description("Horse_Hardcore_Season_6")]
    Horse_Hardcore_Season_6 = 0x18,
    /// <summary>
    /// Sabertooth and Raptor members interleave from 0x19 to 0x20. Within that stretch the Raptor
    /// members are 0x1A and 0x1C to 0x20, and Raptor_FellDrake_Base sits apart at 0x32, so a Raptor
    /// check can't rely on one range.
    /// </summary>
    [Description("Sabertooth_Dread_Preorder_1")]
    Sabertooth_Dread_Preorder_1 = 0x19,
    [Description("Raptor_Dread_Preorder_1")]
    Raptor_Dread_Preorder_1 = 0x1A,
    [Description("Sabertooth_Basic_1")]
    Sabertooth_Basic_1 = 0x1B,
    [Description("Raptor_Basic_1")]
    Raptor_Basic_1 = 0x1C,
    [Description("Raptor_Dread_Preorder_2")]
    Raptor_Dread_Preorder_2 = 0x1D,
    [Description("Raptor_Basic_2")]
    Raptor_Basic_2 = 0x1E,
    [Description("Raptor_Basic_3")]
    Raptor_Basic_3 = 0x1F,
    [Description("Raptor_Basic_4")]
    Raptor_Basic_4 = 0x20,
    /// <summary>
    /// The five Horse_Deathknight members take the consecutive values 0x21 to 0x25 and differ only
    /// in their color suffix.
    /// </summary>
    [Description("Horse_Deathknight_A_Halloween")]
    Horse_Deathknight_A_Halloween = 0x21,
    [Description("Horse_Deathknight_A_Halloween_Green")]
    Horse_Deathknight_A_Halloween_Green = 0x22,
    [Description("Horse_Deathknight_A_Halloween_Purple")]
    Horse_Deathknight_A_Halloween_Purple = 0x23,
    [Description("Horse_Deathknight_A_Halloween_Red")]
    Horse_Deathknight_A_Halloween_Red = 0x24,
    [Description("Horse_Deathknight_A_Halloween_Yellow")]
    Horse_Deathknight_A_Halloween_Yellow = 0x25,
    [Description("Sabertooth_Panther_SupporterPack_Drow")]
    Sabertooth_Panther_SupporterPack_Drow = 0x26,
    [Description("Horse_Warforge_U60")]
    Horse_Warforge_U60 = 0x27,
    [Description("Horse_Vecna_U60")]
    Horse_Vecna_U60 = 0x28,
    [Description("Horse_Collectors_U60")]
    Horse_Collectors_U60 = 0x29,
    /// <summary>
    /// The Surf members are split: Surf_Basic, Surf_VIP_Cloud and Surf_Bed are 0x2A to 0x2C, while
    /// Surf_Carpet is 0x2F, after two Drake members.
    /// </summary>
    [Description("Surf_Basic")]
    Surf_Basic = 0x2A,
    [Description("Surf_VIP_Cloud")]
    Surf_VIP_Cloud = 0x2B,
    [Description("Surf_Bed")]
    Surf_Bed = 0x2C,
    [Description("Drake_YearofDragon2024")]
    Drake_YearofDragon2024 = 0x2D,
    [Description("Drake_SupporterPack2024")]
    Drake_SupporterPack2024 = 0x2E,
    [Description("Surf_Carpet")]
    Surf_Carpet = 0x2F,
    [Description("Drake_YearofDragon2024_Bronze")]
    Drake_YearofDragon2024_Bronze = 0x30,
    [Description("Horse_Myth_Drannor_Elf_Ranger_U68")]
    Horse_Myth_Drannor_Elf_Ranger_U68 = 0x31,
    [Description("Raptor_FellDrake_Base")]
    Raptor_FellDrake_Base = 0x32,
    [Description("Sabertooth_Lantern_1")]
    Sabertooth_Lantern_1 = 0x33,
    [Description("Sabertooth_Lantern_Permadeath_1")]
    Sabertooth_Lantern_Permadeath_1 = 0x34,
    [Description("Horse_SupporterPack_Necro")]
    Horse_SupporterPack_Necro = 0x35,
    [Description("Drake_SupporterPack_Gothic")]
    Drake_SupporterPack_Gothic = 0x36,
    [Description("Horse_Lamordia_Collectors")]
    Horse_Lamordia_Collectors = 0x37,
    [Description("Sabertooth_Lamordia_Ultimate")]
    Sabertooth_Lamordia_Ultimate = 0x38,
    [Description("Wolf_SupporterPack_Barbarian")]
    Wolf_SupporterPack_Barbarian = 0x39,
    [Description("Fey_Hunt_Music")]
    Fey_Hunt_Music = 0x3A,
    [Description("Fey_Hunt_Music_Permadeath")]
    Fey_Hunt_Music_Permadeath = 0x3B,
    [Description("Horse_SupporterPack_Volcanic")]
    Horse_SupporterPack_Volcanic = 0x3C,
    [Description("Clawfoot_SupporterPack_Ninja")]
    Clawfoot_SupporterPack_Ninja = 0x3D,
    [Description("Drake_YearofDragon2026")]
    Drake_YearofDragon2026 = 0x3E,
    [Description("Cloaker_DemonLords_Upsell")]
    Cloaker_DemonLords_Upsell = 0x3F,
    [Description("Drake_DemonLords_Upsell")]
    Drake_DemonLords_Upsell = 0x40,
    [Description("Sabertooth_Panther_SupporterPack_Crystal")]
    Sabertooth_Panther_SupporterPack_Crystal = 0x41,
    [Description("Sabertooth_Lion_SupporterPack_White")]
    Sabertooth_Lion_SupporterPack_White = 0x42,
    /// <summary>
    /// Sabertooth_Lion_SupporterPack_Black holds the highest value, 0x43 or 67. The member count of
    /// 68 is one more because Undef takes 0.
    /// </summary>
    [Description("Sabertooth_Lion_SupporterPack_Black")]
    Sabertooth_Lion_SupporterPack_Black = 0x43,
}
