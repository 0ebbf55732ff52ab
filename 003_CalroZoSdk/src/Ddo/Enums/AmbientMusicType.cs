/*
 * Names a fixed set of ambient music and sound entries as uint constants, each also tagged with a
 * DescriptionAttribute whose text matches the member name character for character. Code that reads
 * the Description gets the same string as ToString() on any declared member, so either path can
 * serve as the display or lookup key. Values climb in declaration order but leave gaps, so only
 * the listed numbers are declared members. Any other uint, including zero, can still be cast in.
 * For such a value Enum.IsDefined returns false and ToString() yields decimal digits rather than a
 * name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;
/// <summary>
/// Puts the EnumSource attribute, with the constant 0x23000024, on the whole type; nothing in this
/// enum reads it. The uint base type lets a raw 32-bit unsigned value be cast straight to this enum
/// and back without a range check. Every declared value fits below int.MaxValue, so casting a
/// member to int keeps the same number.
/// </summary>
[EnumSource(0x23000024)]
public enum AmbientMusicType : uint
{
    
    /// <summary>
    /// Lowest declared value is 0x10000043 (268435523 decimal). No member is zero, so
    /// default(AmbientMusicType) and a fresh field hold an undeclared value that prints as "0".
    /// Enum.IsDefined reports false for it, and a reflection lookup of a Description for that value
    /// finds no field.
    /// </summary>
    [Description("SND_Dungeon_SpyGroove")]
    SND_Dungeon_SpyGroove = 0x10000043,
    
    [Description("SND_Dungeon_Ambiance_Creepy")]
    SND_Dungeon_Ambiance_Creepy = 0x10000044,
    
    /// <summary>
    /// Numeric order and name suffix order disagree here: Banjo7 is 0x10000045 while Banjo6,
    /// declared next, is 0x1000005B. Code that sorts by value through Enum.GetValues, which orders
    /// by unsigned magnitude, therefore lists Banjo7 before Banjo6.
    /// </summary>
    [Description("SND_Dungeon_Adaptive_Banjo7")]
    SND_Dungeon_Adaptive_Banjo7 = 0x10000045,
    
    /// <summary>
    /// The numbers 0x10000046 through 0x1000005A (21 values) sit between the previous member and
    /// this one and have no name. The enum has no FlagsAttribute, so OR-ing members gives no
    /// combined name. SND_Dungeon_SpyGroove | SND_Dungeon_Ambiance_Creepy is 0x10000043 |
    /// 0x10000044 = 0x10000047, which lands in this gap, so ToString() prints "268435527".
    /// </summary>
    [Description("SND_Dungeon_Adaptive_Banjo6")]
    SND_Dungeon_Adaptive_Banjo6 = 0x1000005B,
    
    [Description("SND_Dungeon_Adaptive_Slide_01")]
    SND_Dungeon_Adaptive_Slide_01 = 0x1000005C,
    
    /// <summary>
    /// Four DrumAndBass members take the consecutive values 0x1000005D to 0x10000060, in suffix
    /// order 01 to 04. The value rises by one per suffix step in this run, unlike the Banjo pair
    /// above.
    /// </summary>
    [Description("SND_Dungeon_Adaptive_DrumAndBass_01")]
    SND_Dungeon_Adaptive_DrumAndBass_01 = 0x1000005D,
    
    [Description("SND_Dungeon_Adaptive_DrumAndBass_02")]
    SND_Dungeon_Adaptive_DrumAndBass_02 = 0x1000005E,
    
    [Description("SND_Dungeon_Adaptive_DrumAndBass_03")]
    SND_Dungeon_Adaptive_DrumAndBass_03 = 0x1000005F,
    
    [Description("SND_Dungeon_Adaptive_DrumAndBass_04")]
    SND_Dungeon_Adaptive_DrumAndBass_04 = 0x10000060,
    
    /// <summary>
    /// Zaptal_01 is 0x10000061. Its counterpart Zaptal_02 sits much further down at 0x100000A5, so
    /// the two share a name stem but not a neighbouring value.
    /// </summary>
    [Description("SND_Dungeon_Adaptive_Zaptal_01")]
    SND_Dungeon_Adaptive_Zaptal_01 = 0x10000061,
    
    /// <summary>
    /// Values 0x10000062 to 0x10000064 (three numbers) are skipped before Puzzle_01. This member
    /// and the few after it have no "SND_" prefix. Enum.Parse matches names exactly by default, so
    /// a caller passing "SND_Puzzle_01" gets an ArgumentException.
    /// </summary>
    [Description("Puzzle_01")]
    Puzzle_01 = 0x10000065,
    
    /// <summary>
    /// Skips 0x10000066 through 0x1000006B, six undeclared values, so casting 0x10000068 gives an
    /// unnamed enum value.
    /// </summary>
    [Description("Hunting_01")]
    Hunting_01 = 0x1000006C,
    
    /// <summary>
    /// Hunting_02 at 0x1000006F leaves 0x1000006D and 0x1000006E unnamed.
    /// </summary>
    [Description("Hunting_02")]
    Hunting_02 = 0x1000006F,
    
    /// <summary>
    /// Skips 0x10000070 to 0x10000074, five values, before Stealth_01 at 0x10000075.
    /// </summary>
    [Description("Stealth_01")]
    Stealth_01 = 0x10000075,
    
    /// <summary>
    /// Hunting_05 follows Stealth_01 directly at 0x10000076. The Hunting suffixes in this enum are
    /// 01, 02, 05 and 07 only, so parsing "Hunting_03" fails.
    /// </summary>
    [Description("Hunting_05")]
    Hunting_05 = 0x10000076,
    
    /// <summary>
    /// Hunting_07 at 0x1000007B leaves 0x10000077 through 0x1000007A (four values) unnamed.
    /// </summary>
    [Description("Hunting_07")]
    Hunting_07 = 0x1000007B,
    
    /// <summary>
    /// The widest early gap: 0x1000007C through 0x10000091, twenty-two numbers, have no member
    /// before Boss_01 at 0x10000092.
    /// </summary>
    [Description("Boss_01")]
    Boss_01 = 0x10000092,
    
    /// <summary>
    /// This member and the next start in lower case. Enum.Parse and TryParse compare
    /// case-sensitively unless ignoreCase is true, so "SND_wind_small" does not match and
    /// "snd_wind_small" does. Values 0x10000093 and 0x10000094 are skipped before this one.
    /// </summary>
    [Description("snd_wind_small")]
    snd_wind_small = 0x10000095,
    
    /// <summary>
    /// Paired with snd_wind_small at the next value up, 0x10000096.
    /// </summary>
    [Description("snd_wind_big")]
    snd_wind_big = 0x10000096,
    
    /// <summary>
    /// SND_Manor_01 at 0x10000098 leaves 0x10000097 unnamed. From here the values run without a
    /// break up to SND_Phiarlan_tavern_01 at 0x100000C5. That is 0xC5 - 0x98 + 1 = 46 consecutive
    /// numbers, matching the 46 members declared in that stretch.
    /// </summary>
    [Description("SND_Manor_01")]
    SND_Manor_01 = 0x10000098,
    
    [Description("SND_Dungeon_wholetone_01")]
    SND_Dungeon_wholetone_01 = 0x10000099,
    
    [Description("SND_Pulser_01")]
    SND_Pulser_01 = 0x1000009A,
    
    [Description("SND_Ciano_Amb_01")]
    SND_Ciano_Amb_01 = 0x1000009B,
    
    [Description("SND_Puzler_01")]
    SND_Puzler_01 = 0x1000009C,
    
    [Description("SND_Hub_01")]
    SND_Hub_01 = 0x1000009D,
    
    [Description("SND_Kobold_Lair_01")]
    SND_Kobold_Lair_01 = 0x1000009E,
    
    [Description("SND_Kobold_01")]
    SND_Kobold_01 = 0x1000009F,
    
    [Description("SND_Az_Tomb_01")]
    SND_Az_Tomb_01 = 0x100000A0,
    
    [Description("SND_Sewer_01")]
    SND_Sewer_01 = 0x100000A1,
    
    [Description("SND_Necro_sewers_01")]
    SND_Necro_sewers_01 = 0x100000A2,
    
    [Description("SND_Thrill_break_01")]
    SND_Thrill_break_01 = 0x100000A3,
    
    [Description("SND_Sewer_02")]
    SND_Sewer_02 = 0x100000A4,
    
    /// <summary>
    /// Zaptal_02 reuses the SND_Dungeon_Adaptive stem but sits inside the contiguous 0x98 to 0xC5
    /// run. Filtering by name prefix and filtering by value range therefore pick out different sets
    /// of members.
    /// </summary>
    [Description("SND_Dungeon_Adaptive_Zaptal_02")]
    SND_Dungeon_Adaptive_Zaptal_02 = 0x100000A5,
    
    [Description("SND_Dungeon_FireCave_01")]
    SND_Dungeon_FireCave_01 = 0x100000A6,
    
    /// <summary>
    /// Mixed casing inside the name, as in "kerava_db", must be reproduced exactly for a
    /// case-sensitive parse. The Description string carries the same casing, so a match on the
    /// Description text follows the same rule.
    /// </summary>
    [Description("SND_kerava_db_01")]
    SND_kerava_db_01 = 0x100000A7,
    
    [Description("SND_RivalKoboldLair_01")]
    SND_RivalKoboldLair_01 = 0x100000A8,
    
    [Description("SND_hobgoblinLair_01")]
    SND_hobgoblinLair_01 = 0x100000A9,
    
    /// <summary>
    /// The giantsewersB member has the lower value, 0x100000AA, and giantsewersA comes later at
    /// 0x100000B0, so value order puts B before A.
    /// </summary>
    [Description("SND_giantsewersB_01")]
    SND_giantsewersB_01 = 0x100000AA,
    
    [Description("SND_RivalKobold_prison_01")]
    SND_RivalKobold_prison_01 = 0x100000AB,
    
    [Description("SND_DeepSewers_01")]
    SND_DeepSewers_01 = 0x100000AC,
    
    [Description("SND_KoboldInfestation_01")]
    SND_KoboldInfestation_01 = 0x100000AD,
    
    [Description("SND_sdrocker_02")]
    SND_sdrocker_02 = 0x100000AE,
    
    [Description("SND_pirate_01")]
    SND_pirate_01 = 0x100000AF,
    
    [Description("SND_giantsewersA_01")]
    SND_giantsewersA_01 = 0x100000B0,
    
    [Description("SND_warehousestealth_01")]
    SND_warehousestealth_01 = 0x100000B1,
    
    [Description("SND_scoundrelrace_01")]
    SND_scoundrelrace_01 = 0x100000B2,
    
    [Description("SND_HobgoblinEncampment_01")]
    SND_HobgoblinEncampment_01 = 0x100000B3,
    
    /// <summary>
    /// The GiantLairCave entries are split by other members: Cave1 at 0xB4, the exit at 0xB5, Cave2
    /// at 0xB7 and Cave3 at 0xC1. A numeric range over them would also pick up the excavation and
    /// keep members in between.
    /// </summary>
    [Description("SND_GiantLairCave1_01")]
    SND_GiantLairCave1_01 = 0x100000B4,
    
    [Description("SND_GiantLairCave_exit_01")]
    SND_GiantLairCave_exit_01 = 0x100000B5,
    
    [Description("SND_eastern_excavation_landscape_01")]
    SND_eastern_excavation_landscape_01 = 0x100000B6,
    
    [Description("SND_GiantLairCave2_01")]
    SND_GiantLairCave2_01 = 0x100000B7,
    
    [Description("SND_western_excavation_landscape_01")]
    SND_western_excavation_landscape_01 = 0x100000B8,
    
    [Description("SND_nexus_chamber_01")]
    SND_nexus_chamber_01 = 0x100000B9,
    
    [Description("SND_western_excavation_01")]
    SND_western_excavation_01 = 0x100000BA,
    
    [Description("SND_abandoned_excavation_landscape_01")]
    SND_abandoned_excavation_landscape_01 = 0x100000BB,
    
    [Description("SND_gate_chamber_01")]
    SND_gate_chamber_01 = 0x100000BC,
    
    [Description("SND_abandoned_excavation_01")]
    SND_abandoned_excavation_01 = 0x100000BD,
    
    [Description("SND_eastern_excavation_01")]
    SND_eastern_excavation_01 = 0x100000BE,
    
    [Description("SND_RuinedKeep_01")]
    SND_RuinedKeep_01 = 0x100000BF,
    
    [Description("SND_ArenaEntrance_01")]
    SND_ArenaEntrance_01 = 0x100000C0,
    
    [Description("SND_GiantLairCave3_01")]
    SND_GiantLairCave3_01 = 0x100000C1,
    
    [Description("SND_Phiarlan_city_01")]
    SND_Phiarlan_city_01 = 0x100000C2,
    
    [Description("SND_church_01")]
    SND_church_01 = 0x100000C3,
    
    [Description("SND_twelve_city_01")]
    SND_twelve_city_01 = 0x100000C4,
    
    [Description("SND_Phiarlan_tavern_01")]
    SND_Phiarlan_tavern_01 = 0x100000C5,
    
    /// <summary>
    /// First "MG_" name, at 0x100000D2. The numbers 0x100000C6 to 0x100000D1, twelve values, lie
    /// unnamed between the end of the SND_ run and this member.
    /// </summary>
    [Description("MG_Three_Barrel_Cove")]
    MG_Three_Barrel_Cove = 0x100000D2,
    
    [Description("MG_Market_Sewers")]
    MG_Market_Sewers = 0x100000D3,
    
    [Description("MG_Hobgoblin")]
    MG_Hobgoblin = 0x100000D4,
    
    [Description("MG_Sorrowdusk_Island")]
    MG_Sorrowdusk_Island = 0x100000D5,
    
    [Description("MG_Market")]
    MG_Market = 0x100000D6,
    
    [Description("MG_Abandoned_Keep")]
    MG_Abandoned_Keep = 0x100000D7,
    
    [Description("MG_Stormreach_City_Dungeon")]
    MG_Stormreach_City_Dungeon = 0x100000D8,
    
    [Description("MG_Delera_Tomb")]
    MG_Delera_Tomb = 0x100000D9,
    
    [Description("MG_Splinterskull")]
    MG_Splinterskull = 0x100000DA,
    
    [Description("MG_Harbor_Sewers")]
    MG_Harbor_Sewers = 0x100000DB,
    
    [Description("MG_Misc_Dungeon")]
    MG_Misc_Dungeon = 0x100000DC,
    
    [Description("MG_Catacomb")]
    MG_Catacomb = 0x100000DD,
    
    /// <summary>
    /// Five "SND_E3" members take 0x100000DE to 0x100000E2 in the middle of the MG_ block. Prefix
    /// and value range do not line up, so grouping by prefix cannot be done by comparing against a
    /// single numeric boundary.
    /// </summary>
    [Description("SND_E3_Landscape_01")]
    SND_E3_Landscape_01 = 0x100000DE,
    
    [Description("SND_E3_Dng_01")]
    SND_E3_Dng_01 = 0x100000DF,
    
    [Description("SND_E3_Dng_02")]
    SND_E3_Dng_02 = 0x100000E0,
    
    [Description("SND_E3_Dng_03")]
    SND_E3_Dng_03 = 0x100000E1,
    
    [Description("SND_E3_city_01")]
    SND_E3_city_01 = 0x100000E2,
    
    /// <summary>
    /// The MG_ names resume at 0x100000E3 right after the SND_E3 members and continue to MG_City_02
    /// at 0x100000E7.
    /// </summary>
    [Description("MG_Harbor")]
    MG_Harbor = 0x100000E3,
    
    [Description("MG_PreHarbor")]
    MG_PreHarbor = 0x100000E4,
    
    [Description("MG_Generic_Outside")]
    MG_Generic_Outside = 0x100000E5,
    
    [Description("MG_City_01")]
    MG_City_01 = 0x100000E6,
    
    [Description("MG_City_02")]
    MG_City_02 = 0x100000E7,
    
    /// <summary>
    /// Skips fifteen values, 0x100000E8 through 0x100000F6, before MG_Tavern_01 at 0x100000F7.
    /// MG_Tavern_02 follows directly, while Tavern_03 and later come further down.
    /// </summary>
    [Description("MG_Tavern_01")]
    MG_Tavern_01 = 0x100000F7,
    
    [Description("MG_Tavern_02")]
    MG_Tavern_02 = 0x100000F8,
    
    [Description("MG_HouseDeneith")]
    MG_HouseDeneith = 0x100000F9,
    
    [Description("MG_HouseJorasco")]
    MG_HouseJorasco = 0x100000FA,
    
    /// <summary>
    /// MG_City_05 through MG_City_08 take 0xFB to 0xFE, and MG_City_03 and MG_City_04 come after
    /// them at 0xFF and 0x100. Sorting by value gives 01, 02, 05, 06, 07, 08, 03, 04. Sorting by
    /// name gives 01 through 08, so the two orders differ.
    /// </summary>
    [Description("MG_City_05")]
    MG_City_05 = 0x100000FB,
    
    [Description("MG_City_06")]
    MG_City_06 = 0x100000FC,
    
    [Description("MG_City_07")]
    MG_City_07 = 0x100000FD,
    
    [Description("MG_City_08")]
    MG_City_08 = 0x100000FE,
    
    [Description("MG_City_03")]
    MG_City_03 = 0x100000FF,
    
    /// <summary>
    /// At 0x10000100 the low part carries past 0xFF, but the comparison is on the whole uint, so
    /// this value still follows 0x100000FF in numeric order.
    /// </summary>
    [Description("MG_City_04")]
    MG_City_04 = 0x10000100,
    
    /// <summary>
    /// MG_TwelveWard has no separators between its words, unlike MG_The_Twelve_Main further down.
    /// The two are distinct names with distinct values, 0x10000101 and 0x1000013F.
    /// </summary>
    [Description("MG_TwelveWard")]
    MG_TwelveWard = 0x10000101,
    
    /// <summary>
    /// "HousePhairlan" is spelled differently from the earlier SND_Phiarlan_city_01. A name-based
    /// search for one spelling will not find the other.
    /// </summary>
    [Description("MG_HousePhairlan")]
    MG_HousePhairlan = 0x10000102,
    
    [Description("MG_ChurchWard")]
    MG_ChurchWard = 0x10000103,
    
    [Description("MG_HouseKundarak")]
    MG_HouseKundarak = 0x10000104,
    
    [Description("MG_Ocean_01")]
    MG_Ocean_01 = 0x10000105,
    
    [Description("MG_NightAmb_01")]
    MG_NightAmb_01 = 0x10000106,
    
    [Description("MG_Shop_01")]
    MG_Shop_01 = 0x10000107,
    
    [Description("MG_Shop_02")]
    MG_Shop_02 = 0x10000108,
    
    [Description("MG_Jungle_01")]
    MG_Jungle_01 = 0x10000109,
    
    /// <summary>
    /// Tavern_03 and Tavern_04 take 0x1000010A and 0x1000010B, well after Tavern_01 and Tavern_02
    /// at 0xF7 and 0xF8. Tavern_05 and Tavern_06 appear later still, at 0x118 and 0x119.
    /// </summary>
    [Description("MG_Tavern_03")]
    MG_Tavern_03 = 0x1000010A,
    
    [Description("MG_Tavern_04")]
    MG_Tavern_04 = 0x1000010B,
    
    [Description("MG_TempestSpine")]
    MG_TempestSpine = 0x1000010C,
    
    [Description("MG_Foyer_01")]
    MG_Foyer_01 = 0x1000010D,
    
    [Description("MG_Foyer_02")]
    MG_Foyer_02 = 0x1000010E,
    
    [Description("MG_Foyer_03")]
    MG_Foyer_03 = 0x1000010F,
    
    [Description("MG_Foyer_04")]
    MG_Foyer_04 = 0x10000110,
    
    /// <summary>
    /// MG_epic_01 to MG_epic_07 fill 0x10000111 to 0x10000117 in suffix order. MG_epic_08 is
    /// declared much later at 0x1000014E, so the epic series is not one contiguous range.
    /// </summary>
    [Description("MG_epic_01")]
    MG_epic_01 = 0x10000111,
    
    [Description("MG_epic_02")]
    MG_epic_02 = 0x10000112,
    
    [Description("MG_epic_03")]
    MG_epic_03 = 0x10000113,
    
    [Description("MG_epic_04")]
    MG_epic_04 = 0x10000114,
    
    [Description("MG_epic_05")]
    MG_epic_05 = 0x10000115,
    
    [Description("MG_epic_06")]
    MG_epic_06 = 0x10000116,
    
    [Description("MG_epic_07")]
    MG_epic_07 = 0x10000117,
    
    [Description("MG_Tavern_05")]
    MG_Tavern_05 = 0x10000118,
    
    [Description("MG_Tavern_06")]
    MG_Tavern_06 = 0x10000119,
    
    /// <summary>
    /// MG_Dragon_01 at 0x1000011B leaves 0x1000011A unnamed after MG_Tavern_06.
    /// </summary>
    [Description("MG_Dragon_01")]
    MG_Dragon_01 = 0x1000011B,
    
    [Description("MG_Ming_01")]
    MG_Ming_01 = 0x1000011C,
    
    [Description("MG_Menechtarun")]
    MG_Menechtarun = 0x1000011D,
    
    [Description("MG_Menechtarun_dng")]
    MG_Menechtarun_dng = 0x1000011E,
    
    [Description("MG_Anvil_Forest")]
    MG_Anvil_Forest = 0x1000011F,
    
    [Description("MG_Gianthold")]
    MG_Gianthold = 0x10000120,
    
    [Description("MG_Gianthold_dng")]
    MG_Gianthold_dng = 0x10000121,
    
    [Description("MG_Cerulean_Hills")]
    MG_Cerulean_Hills = 0x10000122,
    
    [Description("MG_Gianthold_epic")]
    MG_Gianthold_epic = 0x10000123,
    
    /// <summary>
    /// The Necro members mix sub-areas out of step with their numbers. Forest_01 is 0x124 while the
    /// Forest POIs are 0x131 and 0x132, and a Swamp POI precedes Swamp_01. Code that needs one
    /// sub-area has to match names rather than a value span.
    /// </summary>
    [Description("MG_Necro_Forest_01")]
    MG_Necro_Forest_01 = 0x10000124,
    
    [Description("MG_Necro_Terrace_POI_01")]
    MG_Necro_Terrace_POI_01 = 0x10000125,
    
    [Description("MG_Necro_Terrace_POI_02")]
    MG_Necro_Terrace_POI_02 = 0x10000126,
    
    [Description("MG_Necro_Terrace_01")]
    MG_Necro_Terrace_01 = 0x10000127,
    
    [Description("MG_Necro_Swamp_POI_01")]
    MG_Necro_Swamp_POI_01 = 0x10000128,
    
    [Description("MG_Necro_Public_01")]
    MG_Necro_Public_01 = 0x10000129,
    
    [Description("MG_Necro_Swamp_POI_02")]
    MG_Necro_Swamp_POI_02 = 0x1000012A,
    
    [Description("MG_Necro_Swamp_01")]
    MG_Necro_Swamp_01 = 0x1000012B,
    
    [Description("MG_Necro_Plain_POI_01")]
    MG_Necro_Plain_POI_01 = 0x1000012C,
    
    [Description("MG_Necro_Public_POI_01")]
    MG_Necro_Public_POI_01 = 0x1000012D,
    
    [Description("MG_Necro_Plain_POI_02")]
    MG_Necro_Plain_POI_02 = 0x1000012E,
    
    [Description("MG_Necro_Public_POI_02")]
    MG_Necro_Public_POI_02 = 0x1000012F,
    
    [Description("MG_Necro_Plain_01")]
    MG_Necro_Plain_01 = 0x10000130,
    
    [Description("MG_Necro_Forest_POI_01")]
    MG_Necro_Forest_POI_01 = 0x10000131,
    
    [Description("MG_Necro_Forest_POI_02")]
    MG_Necro_Forest_POI_02 = 0x10000132,
    
    /// <summary>
    /// MG_Necro_dng closes the Necro group at 0x10000133, right after the Forest POI entries.
    /// </summary>
    [Description("MG_Necro_dng")]
    MG_Necro_dng = 0x10000133,
    
    [Description("MG_Ataraxias_Haven")]
    MG_Ataraxias_Haven = 0x10000134,
    
    [Description("MG_The_Twelve_POI_01")]
    MG_The_Twelve_POI_01 = 0x10000135,
    
    /// <summary>
    /// The_Twelve_POI_02 is 0x10000137, so 0x10000136 between POI_01 and POI_02 is unnamed. POI_03
    /// comes at 0x10000139 after a Vale_Of_Twilight entry.
    /// </summary>
    [Description("MG_The_Twelve_POI_02")]
    MG_The_Twelve_POI_02 = 0x10000137,
    
    [Description("MG_Vale_Of_Twilight_POI_01")]
    MG_Vale_Of_Twilight_POI_01 = 0x10000138,
    
    [Description("MG_The_Twelve_POI_03")]
    MG_The_Twelve_POI_03 = 0x10000139,
    
    [Description("MG_Vale_Of_Twilight_POI_02")]
    MG_Vale_Of_Twilight_POI_02 = 0x1000013A,
    
    [Description("MG_Vale_Of_Twilight_POI_03")]
    MG_Vale_Of_Twilight_POI_03 = 0x1000013B,
    
    /// <summary>
    /// The Meridia members run 01 at 0x13C, 02 at 0x13D, Main at 0x146, 03 at 0x148 and dng at
    /// 0x149. The suffixed entries are not adjacent to each other.
    /// </summary>
    [Description("MG_Meridia_01")]
    MG_Meridia_01 = 0x1000013C,
    
    [Description("MG_Meridia_02")]
    MG_Meridia_02 = 0x1000013D,
    
    [Description("MG_Vale_Of_Twilight_Main")]
    MG_Vale_Of_Twilight_Main = 0x1000013E,
    
    [Description("MG_The_Twelve_Main")]
    MG_The_Twelve_Main = 0x1000013F,
    
    [Description("MG_The_Shroud_01")]
    MG_The_Shroud_01 = 0x10000140,
    
    /// <summary>
    /// MG_The_Shroud_02 is 0x10000142, leaving 0x10000141 unnamed between Shroud_01 and Shroud_02.
    /// Shroud_03 to Shroud_05 then continue without a break.
    /// </summary>
    [Description("MG_The_Shroud_02")]
    MG_The_Shroud_02 = 0x10000142,
    
    [Description("MG_The_Shroud_03")]
    MG_The_Shroud_03 = 0x10000143,
    
    [Description("MG_The_Shroud_04")]
    MG_The_Shroud_04 = 0x10000144,
    
    [Description("MG_The_Shroud_05")]
    MG_The_Shroud_05 = 0x10000145,
    
    [Description("MG_Meridia_Main")]
    MG_Meridia_Main = 0x10000146,
    
    [Description("MG_Vale_Of_Twilight_dng")]
    MG_Vale_Of_Twilight_dng = 0x10000147,
    
    [Description("MG_Meridia_03")]
    MG_Meridia_03 = 0x10000148,
    
    [Description("MG_Meridia_dng")]
    MG_Meridia_dng = 0x10000149,
    
    [Description("MG_The_Twelve_POI_dng")]
    MG_The_Twelve_POI_dng = 0x1000014A,
    
    /// <summary>
    /// Value 0x1000014B is skipped before this member. HouseJorasco_Mod7 is a separate member from
    /// MG_HouseJorasco at 0x100000FA, and likewise Three_Barrel_Cove_mod7 from
    /// MG_Three_Barrel_Cove. The "Mod7" and "mod7" suffixes differ in case, so a case-sensitive
    /// search for one spelling misses the other.
    /// </summary>
    [Description("MG_HouseJorasco_Mod7")]
    MG_HouseJorasco_Mod7 = 0x1000014C,
    
    [Description("MG_Three_Barrel_Cove_mod7")]
    MG_Three_Barrel_Cove_mod7 = 0x1000014D,
    
    /// <summary>
    /// MG_epic_08, at 0x1000014E, is the only epic member outside the 0x111 to 0x117 run.
    /// </summary>
    [Description("MG_epic_08")]
    MG_epic_08 = 0x1000014E,
    
    [Description("MG_Gygax_Memorial")]
    MG_Gygax_Memorial = 0x1000014F,
    
    [Description("MG_Gnoll_Town")]
    MG_Gnoll_Town = 0x10000150,
    
    [Description("MG_Frozen_Village")]
    MG_Frozen_Village = 0x10000151,
    
    [Description("MG_Sizzling_Death")]
    MG_Sizzling_Death = 0x10000152,
    
    [Description("MG_Dragon_Sanctuary")]
    MG_Dragon_Sanctuary = 0x10000153,
    
    [Description("MG_Dragon_Dungeon")]
    MG_Dragon_Dungeon = 0x10000154,
    
    [Description("MG_Kobold_Caves")]
    MG_Kobold_Caves = 0x10000155,
    
    [Description("MG_Sorjeks_Lair")]
    MG_Sorjeks_Lair = 0x10000156,
    
    /// <summary>
    /// The two tutorial members sit next to each other at 0x10000157 and 0x10000158.
    /// </summary>
    [Description("MG_Dungeon_Tutorial")]
    MG_Dungeon_Tutorial = 0x10000157,
    
    [Description("MG_Beach_Tutorial")]
    MG_Beach_Tutorial = 0x10000158,
    
    [Description("MG_Ming_Garden")]
    MG_Ming_Garden = 0x10000159,
    
    [Description("MG_Scorpion_Monastary")]
    MG_Scorpion_Monastary = 0x1000015A,
    
    [Description("MG_Wilderness_Village")]
    MG_Wilderness_Village = 0x1000015B,
    
    [Description("MG_Volcanic_Mine_Entrance")]
    MG_Volcanic_Mine_Entrance = 0x1000015C,
    
    [Description("MG_Thawed_Village")]
    MG_Thawed_Village = 0x1000015D,
    
    [Description("MG_Icy_Valley")]
    MG_Icy_Valley = 0x1000015E,
    
    [Description("MG_Eerie_Forest")]
    MG_Eerie_Forest = 0x1000015F,
    
    [Description("MG_Underwater_Lair")]
    MG_Underwater_Lair = 0x10000160,
    
    [Description("MG_Siber_Atoll")]
    MG_Siber_Atoll = 0x10000161,
    
    [Description("MG_Iron_Maw")]
    MG_Iron_Maw = 0x10000162,
    
    [Description("MG_Tower_Despair")]
    MG_Tower_Despair = 0x10000163,
    
    [Description("MG_Public_Island")]
    MG_Public_Island = 0x10000164,
    
    [Description("MG_Third_Legion")]
    MG_Third_Legion = 0x10000165,
    
    [Description("MG_Genesis_Point")]
    MG_Genesis_Point = 0x10000166,
    
    [Description("MG_Devil_Battlefield")]
    MG_Devil_Battlefield = 0x10000167,
    
    [Description("MG_Devils_Spine")]
    MG_Devils_Spine = 0x10000168,
    
    /// <summary>
    /// MG_NPE_Puzzle_01 at 0x10000169 is a separate member from Puzzle_01 at 0x10000065. A name
    /// match on "Puzzle_01" alone finds both only if it checks suffixes rather than whole names.
    /// </summary>
    [Description("MG_NPE_Puzzle_01")]
    MG_NPE_Puzzle_01 = 0x10000169,
    
    [Description("MG_Shav_Drama")]
    MG_Shav_Drama = 0x1000016A,
    
    [Description("MG_Shav_Finale")]
    MG_Shav_Finale = 0x1000016B,
    
    [Description("MG_Shav_Raid_Drama")]
    MG_Shav_Raid_Drama = 0x1000016C,
    
    [Description("MG_Lava_Cave")]
    MG_Lava_Cave = 0x1000016D,
    
    [Description("MG_Searing_Heights_Woods")]
    MG_Searing_Heights_Woods = 0x1000016E,
    
    [Description("MG_Searing_Heights_Volcanic")]
    MG_Searing_Heights_Volcanic = 0x1000016F,
    
    /// <summary>
    /// "Vale_of_Twilight" here uses a lower-case "of", while the members from 0x10000138 to
    /// 0x10000147 use "Vale_Of_Twilight". A case-sensitive prefix check on either spelling misses
    /// the other group.
    /// </summary>
    [Description("MG_Vale_of_Twilight_Gnoll")]
    MG_Vale_of_Twilight_Gnoll = 0x10000170,
    
    [Description("MG_Vale_of_Twilight_Epic")]
    MG_Vale_of_Twilight_Epic = 0x10000171,
    
    [Description("MG_Gnoll_Lair_Cave")]
    MG_Gnoll_Lair_Cave = 0x10000172,
    
    [Description("MG_Vale_Running_Devils")]
    MG_Vale_Running_Devils = 0x10000173,
    
    [Description("MG_Gnoll_Lair_Open_Air")]
    MG_Gnoll_Lair_Open_Air = 0x10000174,
    
    [Description("MG_Gnoll_Lair_Epic_01")]
    MG_Gnoll_Lair_Epic_01 = 0x10000175,
    
    [Description("MG_Gnoll_Lair_Epic_02")]
    MG_Gnoll_Lair_Epic_02 = 0x10000176,
    
    [Description("MG_Jungle_Beach")]
    MG_Jungle_Beach = 0x10000177,
    
    [Description("MG_Crime_Tavern")]
    MG_Crime_Tavern = 0x10000178,
    
    [Description("MG_Crime_Basement")]
    MG_Crime_Basement = 0x10000179,
    
    [Description("MG_Crime_Outside")]
    MG_Crime_Outside = 0x1000017A,
    
    [Description("MG_Crime_Mansion")]
    MG_Crime_Mansion = 0x1000017B,
    
    [Description("MG_Crime_Bank")]
    MG_Crime_Bank = 0x1000017C,
    
    /// <summary>
    /// The MG_Jeets_Dream members are not adjacent: Alehouse and Spa at 0x181 and 0x182, then
    /// Treasure, Damsel and Bacon at 0x18E to 0x190, then Main at 0x192.
    /// </summary>
    [Description("MG_Dal_Quor")]
    MG_Dal_Quor = 0x1000017D,
    
    [Description("MG_Dreaming_Island")]
    MG_Dreaming_Island = 0x1000017E,
    
    [Description("MG_Brainwashed_Dreamscape")]
    MG_Brainwashed_Dreamscape = 0x1000017F,
    
    [Description("MG_Coinlord_Courtyard")]
    MG_Coinlord_Courtyard = 0x10000180,
    
    [Description("MG_Jeets_Dream_Alehouse")]
    MG_Jeets_Dream_Alehouse = 0x10000181,
    
    [Description("MG_Jeets_Dream_Spa")]
    MG_Jeets_Dream_Spa = 0x10000182,
    
    [Description("MG_Titan_Eye")]
    MG_Titan_Eye = 0x10000183,
    
    /// <summary>
    /// MG_Reclaiming_Jungle at 0x10000185 leaves 0x10000184 unnamed.
    /// </summary>
    [Description("MG_Reclaiming_Jungle")]
    MG_Reclaiming_Jungle = 0x10000185,
    
    /// <summary>
    /// MG_Brainwashed_House at 0x10000187 leaves 0x10000186 unnamed, the second single skip in a
    /// row.
    /// </summary>
    [Description("MG_Brainwashed_House")]
    MG_Brainwashed_House = 0x10000187,
    
    [Description("MG_Dream_Conspiracy")]
    MG_Dream_Conspiracy = 0x10000188,
    
    [Description("MG_Reclaiming_Cave")]
    MG_Reclaiming_Cave = 0x10000189,
    
    [Description("MG_Quori_Mine")]
    MG_Quori_Mine = 0x1000018A,
    
    [Description("MG_Harbor_Inspired")]
    MG_Harbor_Inspired = 0x1000018B,
    
    [Description("MG_Giant_Ruins")]
    MG_Giant_Ruins = 0x1000018C,
    
    [Description("MG_Trade_Mission")]
    MG_Trade_Mission = 0x1000018D,
    
    [Description("MG_Jeets_Dream_Treasure")]
    MG_Jeets_Dream_Treasure = 0x1000018E,
    
    [Description("MG_Jeets_Dream_Damsel")]
    MG_Jeets_Dream_Damsel = 0x1000018F,
    
    [Description("MG_Jeets_Dream_Bacon")]
    MG_Jeets_Dream_Bacon = 0x10000190,
    
    [Description("MG_Titan_Canyon")]
    MG_Titan_Canyon = 0x10000191,
    
    [Description("MG_Jeets_Dream_Main")]
    MG_Jeets_Dream_Main = 0x10000192,
    
    [Description("MG_Sentinels_Mart")]
    MG_Sentinels_Mart = 0x10000193,
    
    [Description("MG_Sentinels_Island")]
    MG_Sentinels_Island = 0x10000194,
    
    /// <summary>
    /// The MG_Standalone_ members take 0x195 to 0x199 consecutively.
    /// </summary>
    [Description("MG_Standalone_Black_Dragon")]
    MG_Standalone_Black_Dragon = 0x10000195,
    
    [Description("MG_Standalone_Trog_Cave")]
    MG_Standalone_Trog_Cave = 0x10000196,
    
    [Description("MG_Standalone_Trog_Acid_Cave")]
    MG_Standalone_Trog_Acid_Cave = 0x10000197,
    
    [Description("MG_Standalone_Xoriat_House")]
    MG_Standalone_Xoriat_House = 0x10000198,
    
    [Description("MG_Standalone_Demon_Cave")]
    MG_Standalone_Demon_Cave = 0x10000199,
    
    /// <summary>
    /// The Sentinels members are spread out. Mart and Island are at 0x193 and 0x194,
    /// Island_Interior and Island_Start at 0x19A and 0x19B, the Tower entries at 0x19F to 0x1A1,
    /// and Island_Jungle at 0x1A2.
    /// </summary>
    [Description("MG_Sentinels_Island_Interior")]
    MG_Sentinels_Island_Interior = 0x1000019A,
    
    [Description("MG_Sentinels_Island_Start")]
    MG_Sentinels_Island_Start = 0x1000019B,
    
    [Description("MG_Under_Sewer_Pipes")]
    MG_Under_Sewer_Pipes = 0x1000019C,
    
    [Description("MG_Black_Loch")]
    MG_Black_Loch = 0x1000019D,
    
    [Description("MG_Under_Sewer")]
    MG_Under_Sewer = 0x1000019E,
    
    [Description("MG_Sentinels_Tower_Pipeworks")]
    MG_Sentinels_Tower_Pipeworks = 0x1000019F,
    
    [Description("MG_Sentinels_Tower")]
    MG_Sentinels_Tower = 0x100001A0,
    
    [Description("MG_Sentinels_Tower_Outside")]
    MG_Sentinels_Tower_Outside = 0x100001A1,
    
    [Description("MG_Sentinels_Island_Jungle")]
    MG_Sentinels_Island_Jungle = 0x100001A2,
    
    [Description("MG_Underwater")]
    MG_Underwater = 0x100001A3,
    
    /// <summary>
    /// The Carnival, Airship and Swamp groups interleave from 0x1A4 to 0x1C8. For example,
    /// Carnival_Party_Lobby at 0x1BB sits between Swamp_Cave at 0x1BA and Swamp_Refuge at 0x1BC.
    /// </summary>
    [Description("MG_Carnival_Rooftop_INN")]
    MG_Carnival_Rooftop_INN = 0x100001A4,
    
    [Description("MG_Carnival_Rooftop_Alley")]
    MG_Carnival_Rooftop_Alley = 0x100001A5,
    
    [Description("MG_Carnival_Rooftop_Pipeworks")]
    MG_Carnival_Rooftop_Pipeworks = 0x100001A6,
    
    [Description("MG_Carnival_Capstone_Fairgrounds")]
    MG_Carnival_Capstone_Fairgrounds = 0x100001A7,
    
    [Description("MG_Carnival_Capstone_Bigtop")]
    MG_Carnival_Capstone_Bigtop = 0x100001A8,
    
    [Description("MG_Carnival_Brawnpits_Woods")]
    MG_Carnival_Brawnpits_Woods = 0x100001A9,
    
    [Description("MG_Carnival_Brawnpits_Cliffs")]
    MG_Carnival_Brawnpits_Cliffs = 0x100001AA,
    
    [Description("MG_Carnival_Party_Museum_Hot")]
    MG_Carnival_Party_Museum_Hot = 0x100001AB,
    
    [Description("MG_Carnival_Party_Museum")]
    MG_Carnival_Party_Museum = 0x100001AC,
    
    [Description("MG_Carnival_Party_Museum_Cold")]
    MG_Carnival_Party_Museum_Cold = 0x100001AD,
    
    [Description("MG_Carnival_Party_Party")]
    MG_Carnival_Party_Party = 0x100001AE,
    
    [Description("MG_Carnival_Party_Museum_Sprites")]
    MG_Carnival_Party_Museum_Sprites = 0x100001AF,
    
    [Description("MG_Carnival_Party_Chapterhouse")]
    MG_Carnival_Party_Chapterhouse = 0x100001B0,
    
    [Description("MG_Swamp_Landscape")]
    MG_Swamp_Landscape = 0x100001B1,
    
    /// <summary>
    /// The six Airship members are ordered by value as Medium_Int, Small_Ext, Large_Ext, Small_Int,
    /// Large_Int and Medium_Ext, from 0x1B2 to 0x1B7. The Luxury variants come later at 0x1C5 to
    /// 0x1C7.
    /// </summary>
    [Description("MG_Airship_Medium_Int")]
    MG_Airship_Medium_Int = 0x100001B2,
    
    [Description("MG_Airship_Small_Ext")]
    MG_Airship_Small_Ext = 0x100001B3,
    
    [Description("MG_Airship_Large_Ext")]
    MG_Airship_Large_Ext = 0x100001B4,
    
    [Description("MG_Airship_Small_Int")]
    MG_Airship_Small_Int = 0x100001B5,
    
    [Description("MG_Airship_Large_Int")]
    MG_Airship_Large_Int = 0x100001B6,
    
    [Description("MG_Airship_Medium_Ext")]
    MG_Airship_Medium_Ext = 0x100001B7,
    
    [Description("MG_Swamp_Pit_Boss")]
    MG_Swamp_Pit_Boss = 0x100001B8,
    
    [Description("MG_Swamp_Cave_Shallows")]
    MG_Swamp_Cave_Shallows = 0x100001B9,
    
    [Description("MG_Swamp_Cave")]
    MG_Swamp_Cave = 0x100001BA,
    
    [Description("MG_Carnival_Party_Lobby")]
    MG_Carnival_Party_Lobby = 0x100001BB,
    
    [Description("MG_Swamp_Refuge")]
    MG_Swamp_Refuge = 0x100001BC,
    
    [Description("MG_Carnival_Party_Library")]
    MG_Carnival_Party_Library = 0x100001BD,
    
    [Description("MG_Carnival_Party_Guestrooms")]
    MG_Carnival_Party_Guestrooms = 0x100001BE,
    
    [Description("MG_Swamp_Claw_Lava")]
    MG_Swamp_Claw_Lava = 0x100001BF,
    
    [Description("MG_Swamp_Claw")]
    MG_Swamp_Claw = 0x100001C0,
    
    [Description("MG_Swamp_Aquarium")]
    MG_Swamp_Aquarium = 0x100001C1,
    
    [Description("MG_Swamp_Claw_Open_Air")]
    MG_Swamp_Claw_Open_Air = 0x100001C2,
    
    [Description("MG_Carnival_Rooftop_Boss")]
    MG_Carnival_Rooftop_Boss = 0x100001C3,
    
    [Description("MG_Airship_Showroom")]
    MG_Airship_Showroom = 0x100001C4,
    
    [Description("MG_Airship_Large_Int_Luxury")]
    MG_Airship_Large_Int_Luxury = 0x100001C5,
    
    [Description("MG_Airship_Medium_Int_Luxury")]
    MG_Airship_Medium_Int_Luxury = 0x100001C6,
    
    /// <summary>
    /// "luxury" in this name is lower case while the two Luxury members just above use a capital L,
    /// so the three do not share one exact suffix.
    /// </summary>
    [Description("MG_Airship_Small_Int_luxury")]
    MG_Airship_Small_Int_luxury = 0x100001C7,
    
    [Description("MG_Swamp_Coast")]
    MG_Swamp_Coast = 0x100001C8,
    
    /// <summary>
    /// The Droaam members continue from 0x1C9 to 0x1D7. They are interrupted by the Time_Raid and
    /// Halloween entries before Jungle_Wildman and Jungle_Bossfight at 0x1E6 and 0x1E7.
    /// </summary>
    [Description("MG_Droaam_Blockade_Ext")]
    MG_Droaam_Blockade_Ext = 0x100001C9,
    
    [Description("MG_Droaam_Blockade_Int")]
    MG_Droaam_Blockade_Int = 0x100001CA,
    
    [Description("MG_Droaam_Capstone_Courtyard")]
    MG_Droaam_Capstone_Courtyard = 0x100001CB,
    
    [Description("MG_Droaam_Capstone_Libraries")]
    MG_Droaam_Capstone_Libraries = 0x100001CC,
    
    [Description("MG_Droaam_Capstone_Lower_Offices")]
    MG_Droaam_Capstone_Lower_Offices = 0x100001CD,
    
    [Description("MG_Droaam_Capstone_Refectory")]
    MG_Droaam_Capstone_Refectory = 0x100001CE,
    
    [Description("MG_Droaam_Capstone_Foyer")]
    MG_Droaam_Capstone_Foyer = 0x100001CF,
    
    [Description("MG_Droaam_Capstone_Room")]
    MG_Droaam_Capstone_Room = 0x100001D0,
    
    [Description("MG_Droaam_Framework_Exterior")]
    MG_Droaam_Framework_Exterior = 0x100001D1,
    
    [Description("MG_Droaam_Framework_Fort")]
    MG_Droaam_Framework_Fort = 0x100001D2,
    
    [Description("MG_Droaam_Diplomats_Jungle_Cliffs")]
    MG_Droaam_Diplomats_Jungle_Cliffs = 0x100001D3,
    
    [Description("MG_Droaam_Diplomats_Jungle_Ocean")]
    MG_Droaam_Diplomats_Jungle_Ocean = 0x100001D4,
    
    [Description("MG_Droaam_Diplomats_Jungle")]
    MG_Droaam_Diplomats_Jungle = 0x100001D5,
    
    [Description("MG_Droaam_Diplomats_Jungle_Beachhead")]
    MG_Droaam_Diplomats_Jungle_Beachhead = 0x100001D6,
    
    [Description("MG_Droaam_Capstone_Medusa")]
    MG_Droaam_Capstone_Medusa = 0x100001D7,
    
    [Description("MG_Magic_Vehicle_Registry")]
    MG_Magic_Vehicle_Registry = 0x100001D8,
    
    [Description("MG_Lordsmarch_Palace")]
    MG_Lordsmarch_Palace = 0x100001D9,
    
    [Description("MG_Lordsmarch_Plaza")]
    MG_Lordsmarch_Plaza = 0x100001DA,

    /// <summary>
    /// The Halloween pair and the nine Time_Raid members run unbroken from 0x100001DB to
    /// 0x100001E5.
    /// </summary>
    [Description("MG_Halloween_Dragon")]
    MG_Halloween_Dragon = 0x100001DB,
    
    [Description("MG_Halloween_Graveyard")]
    MG_Halloween_Graveyard = 0x100001DC,
    
    [Description("MG_Time_Raid_Chronoscope")]
    MG_Time_Raid_Chronoscope = 0x100001DD,
    
    [Description("MG_Time_Raid_Steam")]
    MG_Time_Raid_Steam = 0x100001DE,
    
    [Description("MG_Time_Raid_Rusty")]
    MG_Time_Raid_Rusty = 0x100001DF,
    
    [Description("MG_Time_Raid_Overlook")]
    MG_Time_Raid_Overlook = 0x100001E0,
    
    [Description("MG_Time_Raid_Bossfight")]
    MG_Time_Raid_Bossfight = 0x100001E1,
    
    [Description("MG_Time_Raid_Phoenix")]
    MG_Time_Raid_Phoenix = 0x100001E2,
    
    [Description("MG_Time_Raid_Bank")]
    MG_Time_Raid_Bank = 0x100001E3,
    
    [Description("MG_Time_Raid_Market")]
    MG_Time_Raid_Market = 0x100001E4,
    
    [Description("MG_Time_Raid_MarketStart")]
    MG_Time_Raid_MarketStart = 0x100001E5,
    
    [Description("MG_Droaam_Diplomats_Jungle_Wildman")]
    MG_Droaam_Diplomats_Jungle_Wildman = 0x100001E6,
    
    [Description("MG_Droaam_Diplomats_Jungle_Bossfight")]
    MG_Droaam_Diplomats_Jungle_Bossfight = 0x100001E7,
    
    [Description("MG_Portable_Hole")]
    MG_Portable_Hole = 0x100001E8,
    
    /// <summary>
    /// The Droaam2 members occupy 0x1E9 to 0x1F8 with no gap. Undermine, Wall and Capstone entries
    /// are mixed by value rather than grouped.
    /// </summary>
    [Description("MG_Droaam2_Undermine_Earth_Elementals")]
    MG_Droaam2_Undermine_Earth_Elementals = 0x100001E9,
    
    [Description("MG_Droaam2_Undermine_Water_Elemental")]
    MG_Droaam2_Undermine_Water_Elemental = 0x100001EA,
    
    [Description("MG_Droaam2_Wall_Ext")]
    MG_Droaam2_Wall_Ext = 0x100001EB,
    
    [Description("MG_Droaam2_Undermine_Huge_Cavern")]
    MG_Droaam2_Undermine_Huge_Cavern = 0x100001EC,
    
    [Description("MG_Droaam2_Undermine_Mineshafts")]
    MG_Droaam2_Undermine_Mineshafts = 0x100001ED,
    
    [Description("MG_Droaam2_Wall_Apt")]
    MG_Droaam2_Wall_Apt = 0x100001EE,
    
    [Description("MG_Droaam2_Undermine_Bossfight")]
    MG_Droaam2_Undermine_Bossfight = 0x100001EF,
    
    [Description("MG_Droaam2_Undermine_Small_Cavern")]
    MG_Droaam2_Undermine_Small_Cavern = 0x100001F0,
    
    [Description("MG_Droaam2_Wall_Bookstore")]
    MG_Droaam2_Wall_Bookstore = 0x100001F1,
    
    [Description("MG_Droaam2_Wall_Warehouse")]
    MG_Droaam2_Wall_Warehouse = 0x100001F2,
    
    [Description("MG_Droaam2_Capstone_Altars")]
    MG_Droaam2_Capstone_Altars = 0x100001F3,
    
    [Description("MG_Droaam2_Capstone_Open_Air_Altar")]
    MG_Droaam2_Capstone_Open_Air_Altar = 0x100001F4,
    
    [Description("MG_Droaam2_Capstone_Open_Air")]
    MG_Droaam2_Capstone_Open_Air = 0x100001F5,
    
    [Description("MG_Droaam2_Capstone_Tunnels")]
    MG_Droaam2_Capstone_Tunnels = 0x100001F6,
    
    [Description("MG_Droaam2_Capstone_Restroom")]
    MG_Droaam2_Capstone_Restroom = 0x100001F7,
    
    [Description("MG_Droaam2_Capstone_Hagfight")]
    MG_Droaam2_Capstone_Hagfight = 0x100001F8,
    
    /// <summary>
    /// The Taken members start at 0x100001F9. They are broken by five Pirates entries at 0x20E to
    /// 0x212 and then resume with the Lab entries.
    /// </summary>
    [Description("MG_Taken_Streets")]
    MG_Taken_Streets = 0x100001F9,
    
    [Description("MG_Taken_Rooftops")]
    MG_Taken_Rooftops = 0x100001FA,
    
    [Description("MG_Taken_Tavern")]
    MG_Taken_Tavern = 0x100001FB,
    
    [Description("MG_Taken_Cafe")]
    MG_Taken_Cafe = 0x100001FC,
    
    [Description("MG_Taken_Castle")]
    MG_Taken_Castle = 0x100001FD,
    
    /// <summary>
    /// This name has a lower-case "taken", unlike the other Taken members. A case-sensitive prefix
    /// test for "MG_Taken_" skips it.
    /// </summary>
    [Description("MG_taken_Rooftops_Courtyard")]
    MG_taken_Rooftops_Courtyard = 0x100001FE,
    
    [Description("MG_Taken_Sewer")]
    MG_Taken_Sewer = 0x100001FF,
    
    [Description("MG_Taken_School")]
    MG_Taken_School = 0x10000200,
    
    [Description("MG_Taken_Playground")]
    MG_Taken_Playground = 0x10000201,
    
    [Description("MG_Taken_Canal_Plaza")]
    MG_Taken_Canal_Plaza = 0x10000202,
    
    [Description("MG_Taken_Sewer_Hideout")]
    MG_Taken_Sewer_Hideout = 0x10000203,
    
    [Description("MG_Taken_Residence")]
    MG_Taken_Residence = 0x10000204,
    
    [Description("MG_Taken_Rug_Shop")]
    MG_Taken_Rug_Shop = 0x10000205,
    
    [Description("MG_Taken_Mansion_Hallway")]
    MG_Taken_Mansion_Hallway = 0x10000206,
    
    [Description("MG_Taken_Castle_Bedroom")]
    MG_Taken_Castle_Bedroom = 0x10000207,
    
    [Description("MG_Taken_Garden")]
    MG_Taken_Garden = 0x10000208,
    
    [Description("MG_Taken_Armory")]
    MG_Taken_Armory = 0x10000209,
    
    [Description("MG_Taken_Mansion_Bossfight")]
    MG_Taken_Mansion_Bossfight = 0x1000020A,
    
    [Description("MG_Taken_Market")]
    MG_Taken_Market = 0x1000020B,
    
    [Description("MG_Taken_Start")]
    MG_Taken_Start = 0x1000020C,
    
    [Description("MG_Taken_Sewer_Swim")]
    MG_Taken_Sewer_Swim = 0x1000020D,
    
    [Description("MG_Pirates_Jungle_Beach")]
    MG_Pirates_Jungle_Beach = 0x1000020E,
    
    [Description("MG_Pirates_Tavern")]
    MG_Pirates_Tavern = 0x1000020F,
    
    [Description("MG_Pirates_Crystal")]
    MG_Pirates_Crystal = 0x10000210,
    
    [Description("MG_Pirates_Port")]
    MG_Pirates_Port = 0x10000211,
    
    [Description("MG_Pirates_Jungle")]
    MG_Pirates_Jungle = 0x10000212,
    
    /// <summary>
    /// The Taken_Lab and Taken_Capstone members resume at 0x10000213 after the Pirates run and
    /// continue without a break to Capstone_Bossroom at 0x10000229.
    /// </summary>
    [Description("MG_Taken_Lab_Pods")]
    MG_Taken_Lab_Pods = 0x10000213,
    
    [Description("MG_Taken_Lab_Backroom")]
    MG_Taken_Lab_Backroom = 0x10000214,
    
    [Description("MG_Taken_Lab_Sewer_Large_Hub")]
    MG_Taken_Lab_Sewer_Large_Hub = 0x10000215,
    
    [Description("MG_Taken_Lab_Bossfight")]
    MG_Taken_Lab_Bossfight = 0x10000216,
    
    [Description("MG_Taken_Lab_Sewer_Tunnels")]
    MG_Taken_Lab_Sewer_Tunnels = 0x10000217,
    
    [Description("MG_Taken_Lab_Sewer_Dry")]
    MG_Taken_Lab_Sewer_Dry = 0x10000218,
    
    [Description("MG_Taken_Lab_Storefront")]
    MG_Taken_Lab_Storefront = 0x10000219,
    
    [Description("MG_Taken_Capstone_Foyer")]
    MG_Taken_Capstone_Foyer = 0x1000021A,
    
    [Description("MG_Taken_Capstone_Secret_01")]
    MG_Taken_Capstone_Secret_01 = 0x1000021B,
    
    [Description("MG_Taken_Capstone_Secret_02")]
    MG_Taken_Capstone_Secret_02 = 0x1000021C,
    
    [Description("MG_Taken_Capstone_Jacuzzi")]
    MG_Taken_Capstone_Jacuzzi = 0x1000021D,
    
    [Description("MG_Taken_Capstone_Runway")]
    MG_Taken_Capstone_Runway = 0x1000021E,
    
    [Description("MG_Taken_Capstone_Bossfight")]
    MG_Taken_Capstone_Bossfight = 0x1000021F,
    
    [Description("MG_Taken_Capstone_Runway_Foyer")]
    MG_Taken_Capstone_Runway_Foyer = 0x10000220,
    
    [Description("MG_Taken_Capstone_Museum_Hall_02")]
    MG_Taken_Capstone_Museum_Hall_02 = 0x10000221,
    
    [Description("MG_Taken_Capstone_Lockbox")]
    MG_Taken_Capstone_Lockbox = 0x10000222,
    
    [Description("MG_Taken_Capstone_Atrium")]
    MG_Taken_Capstone_Atrium = 0x10000223,
    
    [Description("MG_Taken_Capstone_Wavefight")]
    MG_Taken_Capstone_Wavefight = 0x10000224,
    
    /// <summary>
    /// The hall entries are out of step with their suffixes: Hall_01 at 0x225, Hall_03 at 0x226,
    /// and Museum_Hall_02 earlier at 0x221. The Capstone_Secret series is also split, with 01 and
    /// 02 at 0x21B and 0x21C and 03 at 0x228.
    /// </summary>
    [Description("MG_Taken_Capstone_Hall_01")]
    MG_Taken_Capstone_Hall_01 = 0x10000225,
    
    [Description("MG_Taken_Capstone_Hall_03")]
    MG_Taken_Capstone_Hall_03 = 0x10000226,
    
    [Description("MG_Taken_Warehouse")]
    MG_Taken_Warehouse = 0x10000227,
    
    [Description("MG_Taken_Capstone_Secret_03")]
    MG_Taken_Capstone_Secret_03 = 0x10000228,
    
    [Description("MG_Taken_Capstone_Bossroom")]
    MG_Taken_Capstone_Bossroom = 0x10000229,
    
    /// <summary>
    /// The Xoriat members fill 0x22A to 0x244 with no gap. Delirium, Capstone, Orlassk and Asylum
    /// entries interleave, so no one sub-group forms a contiguous range.
    /// </summary>
    [Description("MG_Xoriat_Delirium_Gullet")]
    MG_Xoriat_Delirium_Gullet = 0x1000022A,
    
    /// <summary>
    /// The Description text and the member name carry the same spelling, "Laundary", so parsing
    /// either form requires that exact spelling.
    /// </summary>
    [Description("MG_Xoriat_Delirium_Laundary")]
    MG_Xoriat_Delirium_Laundary = 0x1000022B,
    
    [Description("MG_Xoriat_Delirium_Employee")]
    MG_Xoriat_Delirium_Employee = 0x1000022C,
    
    [Description("MG_Xoriat_Delirium_Barroom")]
    MG_Xoriat_Delirium_Barroom = 0x1000022D,
    
    [Description("MG_Xoriat_Delirium_Airship")]
    MG_Xoriat_Delirium_Airship = 0x1000022E,
    
    [Description("MG_Xoriat_Delirium_Upstairs_backrooms")]
    MG_Xoriat_Delirium_Upstairs_backrooms = 0x1000022F,
    
    [Description("MG_Xoriat_Capstone_Halls")]
    MG_Xoriat_Capstone_Halls = 0x10000230,
    
    [Description("MG_Xoriat_Orlassk_Water_Cave")]
    MG_Xoriat_Orlassk_Water_Cave = 0x10000231,
    
    [Description("MG_Xoriat_Asylum_Xorian")]
    MG_Xoriat_Asylum_Xorian = 0x10000232,
    
    [Description("MG_Xoriat_Capstone_Entry")]
    MG_Xoriat_Capstone_Entry = 0x10000233,
    
    [Description("MG_Xoriat_Orlassk_Bossfight")]
    MG_Xoriat_Orlassk_Bossfight = 0x10000234,
    
    [Description("MG_Xoriat_Orlassk_Entry")]
    MG_Xoriat_Orlassk_Entry = 0x10000235,
    
    [Description("MG_Xoriat_Capstone_Earth")]
    MG_Xoriat_Capstone_Earth = 0x10000236,
    
    [Description("MG_Xoriat_Orlassk_Huge_Cave")]
    MG_Xoriat_Orlassk_Huge_Cave = 0x10000237,
    
    [Description("MG_Xoriat_Asylum_Puzzle")]
    MG_Xoriat_Asylum_Puzzle = 0x10000238,
    
    [Description("MG_Xoriat_Asylum_Ext")]
    MG_Xoriat_Asylum_Ext = 0x10000239,
    
    [Description("MG_Xoriat_Asylum_Lobby")]
    MG_Xoriat_Asylum_Lobby = 0x1000023A,
    
    [Description("MG_Xoriat_Capstone_Fire")]
    MG_Xoriat_Capstone_Fire = 0x1000023B,
    
    [Description("MG_Xoriat_Orlassk_Medusa_Dance")]
    MG_Xoriat_Orlassk_Medusa_Dance = 0x1000023C,
    
    [Description("MG_Xoriat_Orlassk_Lava_Cave")]
    MG_Xoriat_Orlassk_Lava_Cave = 0x1000023D,
    
    [Description("MG_Xoriat_Capstone_Air")]
    MG_Xoriat_Capstone_Air = 0x1000023E,
    
    [Description("MG_Xoriat_Orlassk_Cave")]
    MG_Xoriat_Orlassk_Cave = 0x1000023F,
    
    [Description("MG_Xoriat_Asylum_Int")]
    MG_Xoriat_Asylum_Int = 0x10000240,
    
    [Description("MG_Xoriat_Asylum_Bossfight")]
    MG_Xoriat_Asylum_Bossfight = 0x10000241,
    
    [Description("MG_Xoriat_Capstone_Bossfight")]
    MG_Xoriat_Capstone_Bossfight = 0x10000242,
    
    [Description("MG_Xoriat_Capstone_Water")]
    MG_Xoriat_Capstone_Water = 0x10000243,
    
    [Description("MG_Xoriat_Capstone_Center")]
    MG_Xoriat_Capstone_Center = 0x10000244,
    
    /// <summary>
    /// MG_Crafting_Hall and MG_House_Cannith take 0x245 and 0x246. This name uses "House_" with an
    /// underscore, unlike the earlier MG_HouseDeneith-style names.
    /// </summary>
    [Description("MG_Crafting_Hall")]
    MG_Crafting_Hall = 0x10000245,
    
    [Description("MG_House_Cannith")]
    MG_House_Cannith = 0x10000246,
    
    /// <summary>
    /// The Blades1 members run from 0x247 to 0x26C without a gap. Their Landscape, Power, Imp,
    /// Preraid and Raid sub-groups are mixed in value order.
    /// </summary>
    [Description("MG_Blades1_Blowup_Titan")]
    MG_Blades1_Blowup_Titan = 0x10000247,
    
    [Description("MG_Blades1_Blowup_Golem")]
    MG_Blades1_Blowup_Golem = 0x10000248,
    
    [Description("MG_Blades1_Blowup")]
    MG_Blades1_Blowup = 0x10000249,
    
    [Description("MG_Blades1_Landscape")]
    MG_Blades1_Landscape = 0x1000024A,
    
    [Description("MG_Blades1_Power_Spider_Hall")]
    MG_Blades1_Power_Spider_Hall = 0x1000024B,
    
    [Description("MG_Blades1_Power")]
    MG_Blades1_Power = 0x1000024C,
    
    [Description("MG_Blades1_Landscape_Lower")]
    MG_Blades1_Landscape_Lower = 0x1000024D,
    
    [Description("MG_Blades1_Imp_Security_Door")]
    MG_Blades1_Imp_Security_Door = 0x1000024E,
    
    [Description("MG_Blades1_Power_Huge_Room")]
    MG_Blades1_Power_Huge_Room = 0x1000024F,
    
    [Description("MG_Blades1_Power_Entry")]
    MG_Blades1_Power_Entry = 0x10000250,
    
    [Description("MG_Blades1_Landscape_Upper")]
    MG_Blades1_Landscape_Upper = 0x10000251,
    
    [Description("MG_Blades1_Imp_Schematics")]
    MG_Blades1_Imp_Schematics = 0x10000252,
    
    [Description("MG_Blades1_Imp_Airducts")]
    MG_Blades1_Imp_Airducts = 0x10000253,
    
    [Description("MG_Blades1_Landscape_Entry")]
    MG_Blades1_Landscape_Entry = 0x10000254,
    
    [Description("MG_Blades1_Landscape_Executive_Lounge")]
    MG_Blades1_Landscape_Executive_Lounge = 0x10000255,
    
    [Description("MG_Blades1_Imp_Post_Door")]
    MG_Blades1_Imp_Post_Door = 0x10000256,
    
    [Description("MG_Blades1_Imp_Central_Shaft")]
    MG_Blades1_Imp_Central_Shaft = 0x10000257,
    
    [Description("MG_Blades1_Imp")]
    MG_Blades1_Imp = 0x10000258,
    
    [Description("MG_Blades1_Power_Energy_Water")]
    MG_Blades1_Power_Energy_Water = 0x10000259,
    
    /// <summary>
    /// Some Blades1 names end in lower-case words such as "entry" or "halls" while others use
    /// capitals. A case-sensitive suffix check such as "_Entry" misses these.
    /// </summary>
    [Description("MG_Blades1_Raid_Forge_entry")]
    MG_Blades1_Raid_Forge_entry = 0x1000025A,
    
    [Description("MG_Blades1_Preraid_Artificer_postcrystal")]
    MG_Blades1_Preraid_Artificer_postcrystal = 0x1000025B,
    
    [Description("MG_Blades1_Preraid_Artificer_crystal")]
    MG_Blades1_Preraid_Artificer_crystal = 0x1000025C,
    
    [Description("MG_Blades1_Preraid_Artificer_entry")]
    MG_Blades1_Preraid_Artificer_entry = 0x1000025D,
    
    [Description("MG_Blades1_Preraid_Forge_top")]
    MG_Blades1_Preraid_Forge_top = 0x1000025E,
    
    [Description("MG_Blades1_Raid_Forge_halls")]
    MG_Blades1_Raid_Forge_halls = 0x1000025F,
    
    [Description("MG_Blades1_Raid_Forge_extra")]
    MG_Blades1_Raid_Forge_extra = 0x10000260,
    
    [Description("MG_Blades1_Preraid_Artificer_shellfight")]
    MG_Blades1_Preraid_Artificer_shellfight = 0x10000261,
    
    [Description("MG_Blades1_Preraid_Artificer_halls")]
    MG_Blades1_Preraid_Artificer_halls = 0x10000262,
    
    [Description("MG_Blades1_Preraid_Forge_bottom")]
    MG_Blades1_Preraid_Forge_bottom = 0x10000263,
    
    [Description("MG_Blades1_Raid_Forge_bossfight")]
    MG_Blades1_Raid_Forge_bossfight = 0x10000264,
    
    [Description("MG_Blades1_Raid_Artificer_postholo")]
    MG_Blades1_Raid_Artificer_postholo = 0x10000265,
    
    [Description("MG_Blades1_Preraid_Artificer_titans")]
    MG_Blades1_Preraid_Artificer_titans = 0x10000266,
    
    [Description("MG_Blades1_Raid_Artificer_library")]
    MG_Blades1_Raid_Artificer_library = 0x10000267,
    
    [Description("MG_Blades1_Raid_Artificer_bossfight")]
    MG_Blades1_Raid_Artificer_bossfight = 0x10000268,
    
    [Description("MG_Blades1_Raid_Artificer_holochamber")]
    MG_Blades1_Raid_Artificer_holochamber = 0x10000269,
    
    [Description("MG_Blades1_Raid_Artificer_maxsmart")]
    MG_Blades1_Raid_Artificer_maxsmart = 0x1000026A,
    
    [Description("MG_Blades1_Raid_Artificer_entry")]
    MG_Blades1_Raid_Artificer_entry = 0x1000026B,
    
    [Description("MG_Blades1_Preraid_Forge_bossfight")]
    MG_Blades1_Preraid_Forge_bossfight = 0x1000026C,
    
    /// <summary>
    /// The ten Challenge members take 0x26D to 0x276. Letter order A to E is not value order:
    /// C_Island comes first and C_Undead last.
    /// </summary>
    [Description("MG_Challenge_C_Island")]
    MG_Challenge_C_Island = 0x1000026D,
    
    [Description("MG_Challenge_A_Lava_Cave")]
    MG_Challenge_A_Lava_Cave = 0x1000026E,
    
    [Description("MG_Challenge_E_Open_Air")]
    MG_Challenge_E_Open_Air = 0x1000026F,
    
    [Description("MG_Challenge_B_Inside")]
    MG_Challenge_B_Inside = 0x10000270,
    
    [Description("MG_Challenge_A_Open_Air")]
    MG_Challenge_A_Open_Air = 0x10000271,
    
    [Description("MG_Challenge_A_Cave")]
    MG_Challenge_A_Cave = 0x10000272,
    
    [Description("MG_Challenge_B_Open_Ceiling")]
    MG_Challenge_B_Open_Ceiling = 0x10000273,
    
    [Description("MG_Challenge_E_Inside")]
    MG_Challenge_E_Inside = 0x10000274,
    
    [Description("MG_Challenge_C_Planar")]
    MG_Challenge_C_Planar = 0x10000275,
    
    [Description("MG_Challenge_C_Undead")]
    MG_Challenge_C_Undead = 0x10000276,
    
    /// <summary>
    /// Spider1_Khyber_Road at 0x10000277 and MG_Kings_Forest at 0x10000279 leave 0x10000278
    /// unnamed.
    /// </summary>
    [Description("MG_Spider1_Khyber_Road")]
    MG_Spider1_Khyber_Road = 0x10000277,
    
    [Description("MG_Kings_Forest")]
    MG_Kings_Forest = 0x10000279,
    
    [Description("MG_Underdark")]
    MG_Underdark = 0x1000027A,
    
    [Description("MG_Spider1_Khyber_Road_Bossfight")]
    MG_Spider1_Khyber_Road_Bossfight = 0x1000027B,
    
    [Description("MG_Demon_Web")]
    MG_Demon_Web = 0x1000027C,
    
    /// <summary>
    /// Khyber_Road_02 at 0x27D follows Road_Bossfight and Demon_Web, and Road_Lava sits between
    /// Road_02 and Road_03. The road variants are therefore not contiguous in value.
    /// </summary>
    [Description("MG_Spider1_Khyber_Road_02")]
    MG_Spider1_Khyber_Road_02 = 0x1000027D,
    
    [Description("MG_Spider1_Khyber_Road_Lava")]
    MG_Spider1_Khyber_Road_Lava = 0x1000027E,
    
    [Description("MG_Spider1_Khyber_Road_03")]
    MG_Spider1_Khyber_Road_03 = 0x1000027F,
    
    [Description("MG_Spider1_Khyber_Road_04")]
    MG_Spider1_Khyber_Road_04 = 0x10000280,
    
    [Description("MG_Spider1_Khyber_Road_05")]
    MG_Spider1_Khyber_Road_05 = 0x10000281,
    
    [Description("MG_Spider1_Base_Basement")]
    MG_Spider1_Base_Basement = 0x10000282,
    
    [Description("MG_Spider1_Base_Altar1")]
    MG_Spider1_Base_Altar1 = 0x10000283,
    
    [Description("MG_Spider1_Base_Extra")]
    MG_Spider1_Base_Extra = 0x10000284,
    
    [Description("MG_Spider1_Base_Altar2")]
    MG_Spider1_Base_Altar2 = 0x10000285,
    
    [Description("MG_Spider1_Base_Floor1")]
    MG_Spider1_Base_Floor1 = 0x10000286,
    
    [Description("MG_Spider1_Base_Endfight")]
    MG_Spider1_Base_Endfight = 0x10000287,
    
    [Description("MG_Spider1_Base_Backway")]
    MG_Spider1_Base_Backway = 0x10000288,
    
    [Description("MG_Spider1_Capstone_Bossfight")]
    MG_Spider1_Capstone_Bossfight = 0x10000289,
    
    [Description("MG_Spider1_Capstone_Entry")]
    MG_Spider1_Capstone_Entry = 0x1000028A,
    
    /// <summary>
    /// The "kf1" members use a lower-case prefix after "MG_", while the related Kings_Forest
    /// members use capitals. A case-sensitive search for one form does not return the other.
    /// </summary>
    [Description("MG_kf1_caverns")]
    MG_kf1_caverns = 0x1000028B,
    
    [Description("MG_kf1_graveyard")]
    MG_kf1_graveyard = 0x1000028C,
    
    [Description("MG_kf1_Heart_Entry")]
    MG_kf1_Heart_Entry = 0x1000028D,
    
    [Description("MG_Eveningstar_Cavern")]
    MG_Eveningstar_Cavern = 0x1000028E,
    
    [Description("MG_kf1_Heart_Open_air")]
    MG_kf1_Heart_Open_air = 0x1000028F,
    
    [Description("MG_kf1_Werewolf_ext")]
    MG_kf1_Werewolf_ext = 0x10000290,
    
    [Description("MG_kf1_Heart_Drider")]
    MG_kf1_Heart_Drider = 0x10000291,
    
    [Description("MG_kf1_Werewolf_int")]
    MG_kf1_Werewolf_int = 0x10000292,
    
    [Description("MG_Eveningstar")]
    MG_Eveningstar = 0x10000293,
    
    [Description("MG_kf1_Rescue")]
    MG_kf1_Rescue = 0x10000294,
    
    [Description("MG_kf1_Heart_Enclosed")]
    MG_kf1_Heart_Enclosed = 0x10000295,
    
    [Description("MG_kf1_Heart_Interrogation")]
    MG_kf1_Heart_Interrogation = 0x10000296,
    
    [Description("MG_kf1_Heart_Sublevel")]
    MG_kf1_Heart_Sublevel = 0x10000297,
    
    [Description("MG_kf1_Capstone")]
    MG_kf1_Capstone = 0x10000298,
    
    /// <summary>
    /// The Kings_Forest terrain variants take 0x299 to 0x29D. A further variant,
    /// Kings_Forest_Darkened, comes much later at 0x2C9.
    /// </summary>
    [Description("MG_Kings_Forest_meadows")]
    MG_Kings_Forest_meadows = 0x10000299,
    
    [Description("MG_Kings_Forest_deforested")]
    MG_Kings_Forest_deforested = 0x1000029A,
    
    [Description("MG_Kings_Forest_highlands")]
    MG_Kings_Forest_highlands = 0x1000029B,
    
    [Description("MG_Kings_Forest_wetlands")]
    MG_Kings_Forest_wetlands = 0x1000029C,
    
    [Description("MG_Kings_Forest_Deep")]
    MG_Kings_Forest_Deep = 0x1000029D,
    
    /// <summary>
    /// The UD1 and DW1 members interleave between 0x29E and 0x2BC. For example, DW1_Save at 0x2A7
    /// sits between two UD1 entries.
    /// </summary>
    [Description("MG_UD1_Capstone_component")]
    MG_UD1_Capstone_component = 0x1000029E,
    
    [Description("MG_UD1_Necro_matron")]
    MG_UD1_Necro_matron = 0x1000029F,

    [Description("MG_UD1_Capstone_portal")]
    MG_UD1_Capstone_portal = 0x100002A0,
    
    [Description("MG_UD1_Warrior_training")]
    MG_UD1_Warrior_training = 0x100002A1,
    
    [Description("MG_UD1_Capstone_hall_A")]
    MG_UD1_Capstone_hall_A = 0x100002A2,
    
    [Description("MG_UD1_Slave_boss")]
    MG_UD1_Slave_boss = 0x100002A3,
    
    [Description("MG_UD1_Capstone_hall_B")]
    MG_UD1_Capstone_hall_B = 0x100002A4,
    
    [Description("MG_UD1_Slave_int")]
    MG_UD1_Slave_int = 0x100002A5,
    
    [Description("MG_UD1_Water_dryad")]
    MG_UD1_Water_dryad = 0x100002A6,
    
    [Description("MG_DW1_Save")]
    MG_DW1_Save = 0x100002A7,
    
    [Description("MG_UD1_Water_dragon")]
    MG_UD1_Water_dragon = 0x100002A8,
    
    [Description("MG_DW1_Yugo")]
    MG_DW1_Yugo = 0x100002A9,
    
    [Description("MG_UD1_Capstone_pens")]
    MG_UD1_Capstone_pens = 0x100002AA,
    
    [Description("MG_UD1_Necro_entry")]
    MG_UD1_Necro_entry = 0x100002AB,
    
    [Description("MG_DW1_Trials")]
    MG_DW1_Trials = 0x100002AC,
    
    [Description("MG_UD1_Necro_ritual")]
    MG_UD1_Necro_ritual = 0x100002AD,
    
    [Description("MG_UD1_Necro_altar")]
    MG_UD1_Necro_altar = 0x100002AE,
    
    [Description("MG_UD1_Warrior_halls")]
    MG_UD1_Warrior_halls = 0x100002AF,
    
    [Description("MG_UD1_Capstone_entry")]
    MG_UD1_Capstone_entry = 0x100002B0,
    
    [Description("MG_UD1_Water_waterway")]
    MG_UD1_Water_waterway = 0x100002B1,
    
    [Description("MG_UD1_Capstone_temple")]
    MG_UD1_Capstone_temple = 0x100002B2,
    
    [Description("MG_UD1_Warrior_matron")]
    MG_UD1_Warrior_matron = 0x100002B3,
    
    [Description("MG_UD1_Capstone_hall_spider")]
    MG_UD1_Capstone_hall_spider = 0x100002B4,
    
    [Description("MG_UD1_Necro_halls")]
    MG_UD1_Necro_halls = 0x100002B5,
    
    [Description("MG_UD1_Water_caves")]
    MG_UD1_Water_caves = 0x100002B6,
    
    [Description("MG_DW1_Capstone")]
    MG_DW1_Capstone = 0x100002B7,
    
    [Description("MG_UD1_Slave_ext")]
    MG_UD1_Slave_ext = 0x100002B8,
    
    [Description("MG_UD1_Bigboss_nest")]
    MG_UD1_Bigboss_nest = 0x100002B9,
    
    [Description("MG_UD1_Bigboss_arena")]
    MG_UD1_Bigboss_arena = 0x100002BA,
    
    [Description("MG_UD1_Bigboss_entry")]
    MG_UD1_Bigboss_entry = 0x100002BB,
    
    [Description("MG_UD1_Bigboss_guttyworks")]
    MG_UD1_Bigboss_guttyworks = 0x100002BC,
    
    /// <summary>
    /// The five Underdark_ suffix members take 0x2BD to 0x2C1 consecutively. They are separate from
    /// MG_Underdark at 0x1000027A.
    /// </summary>
    [Description("MG_Underdark_Corpses")]
    MG_Underdark_Corpses = 0x100002BD,
    
    [Description("MG_Underdark_Mushroom")]
    MG_Underdark_Mushroom = 0x100002BE,
    
    [Description("MG_Underdark_City")]
    MG_Underdark_City = 0x100002BF,
    
    [Description("MG_Underdark_Spider")]
    MG_Underdark_Spider = 0x100002C0,
    
    [Description("MG_Underdark_General")]
    MG_Underdark_General = 0x100002C1,
    
    /// <summary>
    /// The XP1 and Sampler members mix between 0x2C2 and 0x2C8, with UD1_Sampler and DW1_Sampler
    /// placed among the XP1 entries.
    /// </summary>
    [Description("MG_XP1_Challenge_Arena")]
    MG_XP1_Challenge_Arena = 0x100002C2,
    
    [Description("MG_XP1_Challenge_Tower")]
    MG_XP1_Challenge_Tower = 0x100002C3,
    
    [Description("MG_XP1_Challenge_Arena_lava")]
    MG_XP1_Challenge_Arena_lava = 0x100002C4,
    
    [Description("MG_XP1_Challenge_dryad")]
    MG_XP1_Challenge_dryad = 0x100002C5,
    
    [Description("MG_UD1_Sampler")]
    MG_UD1_Sampler = 0x100002C6,
    
    [Description("MG_XP1_Spinners_Prison")]
    MG_XP1_Spinners_Prison = 0x100002C7,
    
    [Description("MG_DW1_Sampler")]
    MG_DW1_Sampler = 0x100002C8,
    
    [Description("MG_Kings_Forest_Darkened")]
    MG_Kings_Forest_Darkened = 0x100002C9,
    
    [Description("MG_Plant_Druidsden")]
    MG_Plant_Druidsden = 0x100002CA,
    
    [Description("MG_Plant_Hospital")]
    MG_Plant_Hospital = 0x100002CB,
    
    [Description("MG_Plant_Planthouse")]
    MG_Plant_Planthouse = 0x100002CC,
    
    [Description("MG_Plant_Capstone_Cavern")]
    MG_Plant_Capstone_Cavern = 0x100002CD,
    
    [Description("MG_Plant_Capstone")]
    MG_Plant_Capstone = 0x100002CE,
    
    [Description("MG_Plant_Hospital_Overgrown")]
    MG_Plant_Hospital_Overgrown = 0x100002CF,
    
    [Description("MG_Plant_Hospital_Outside")]
    MG_Plant_Hospital_Outside = 0x100002D0,
    
    [Description("MG_Plant_Planthouse_Dryad")]
    MG_Plant_Planthouse_Dryad = 0x100002D1,
    
    [Description("MG_Plant_Capstone_Bossfight")]
    MG_Plant_Capstone_Bossfight = 0x100002D2,
    
    [Description("MG_Plant_Capstone_Woods")]
    MG_Plant_Capstone_Woods = 0x100002D3,
    
    [Description("MG_Plant_Capstone_Woods_02")]
    MG_Plant_Capstone_Woods_02 = 0x100002D4,
    
    /// <summary>
    /// The Castles members fill 0x2D5 to 0x2E8 with no gap, ordered by value rather than by Hotel,
    /// Echo, Foxtrot, Capstone or Swamp sub-group.
    /// </summary>
    [Description("MG_Castles_Hotel_courtyard")]
    MG_Castles_Hotel_courtyard = 0x100002D5,
    
    [Description("MG_Castles_Echo_outdoors")]
    MG_Castles_Echo_outdoors = 0x100002D6,
    
    [Description("MG_Castles_Echo_cabin")]
    MG_Castles_Echo_cabin = 0x100002D7,
    
    [Description("MG_Castles_Landscape")]
    MG_Castles_Landscape = 0x100002D8,
    
    /// <summary>
    /// Five Castles members begin with "Mg_" rather than "MG_": the Capstone cabin, outside and
    /// marsh entries and the Hotel tavern and barn entries. A case-sensitive Enum.Parse of
    /// "MG_Castles_Capstone_cabin" throws, while passing ignoreCase true matches this member.
    /// </summary>
    [Description("Mg_Castles_Capstone_cabin")]
    Mg_Castles_Capstone_cabin = 0x100002D9,
    
    [Description("MG_Castles_Echo_keep")]
    MG_Castles_Echo_keep = 0x100002DA,
    
    [Description("MG_Castles_Foxtrot_openair")]
    MG_Castles_Foxtrot_openair = 0x100002DB,
    
    [Description("Mg_Castles_Capstone_outside")]
    Mg_Castles_Capstone_outside = 0x100002DC,
    
    [Description("MG_Castles_Echo_interior")]
    MG_Castles_Echo_interior = 0x100002DD,
    
    [Description("MG_Castles_Hotel_inn")]
    MG_Castles_Hotel_inn = 0x100002DE,
    
    [Description("MG_Castles_Foxtrot_enclosed")]
    MG_Castles_Foxtrot_enclosed = 0x100002DF,
    
    [Description("Mg_Castles_Hotel_tavern")]
    Mg_Castles_Hotel_tavern = 0x100002E0,
    
    [Description("Mg_Castles_Capstone_marsh")]
    Mg_Castles_Capstone_marsh = 0x100002E1,
    
    [Description("Mg_Castles_Hotel_barn")]
    Mg_Castles_Hotel_barn = 0x100002E2,
    
    [Description("MG_Castles_Foxtrot_wet")]
    MG_Castles_Foxtrot_wet = 0x100002E3,
    
    [Description("MG_Castles_Foxtrot_entry")]
    MG_Castles_Foxtrot_entry = 0x100002E4,
    
    [Description("MG_Castles_Swamp_bossfight")]
    MG_Castles_Swamp_bossfight = 0x100002E5,
    
    [Description("MG_Castles_Swamp")]
    MG_Castles_Swamp = 0x100002E6,
    
    [Description("MG_Castles_Swamp_cavern")]
    MG_Castles_Swamp_cavern = 0x100002E7,
    
    [Description("MG_Castles_Swamp_spirits")]
    MG_Castles_Swamp_spirits = 0x100002E8,
    
    /// <summary>
    /// This member at 0x100002E9 is distinct from MG_Blades1_Preraid_Forge_bossfight at 0x1000026C.
    /// A lookup on the shorter name never returns this one.
    /// </summary>
    [Description("MG_Blades1_Preraid_Forge_bossfight_music")]
    MG_Blades1_Preraid_Forge_bossfight_music = 0x100002E9,
    
    [Description("MG_Stormhorns_Supply_outdoors")]
    MG_Stormhorns_Supply_outdoors = 0x100002EA,
    
    [Description("MG_Stormhorns_Supply_bossfight")]
    MG_Stormhorns_Supply_bossfight = 0x100002EB,
    
    [Description("MG_Wheloon_Public_Tavern")]
    MG_Wheloon_Public_Tavern = 0x100002EC,
    
    [Description("MG_Wheloon_Public_Harbor")]
    MG_Wheloon_Public_Harbor = 0x100002ED,
    
    [Description("MG_Iconic_Bladeforged_indoors")]
    MG_Iconic_Bladeforged_indoors = 0x100002EE,
    
    /// <summary>
    /// The u18 and U18 members take 0x2EF to 0x2F3 and are the only names in this stretch without
    /// the "MG_" prefix. The two prisoner entries use a lower-case "u" and the three cult entries
    /// an upper-case "U".
    /// </summary>
    [Description("u18_prisoner_01")]
    u18_prisoner_01 = 0x100002EF,
    
    [Description("u18_prisoner_02")]
    u18_prisoner_02 = 0x100002F0,
    
    [Description("U18_cult_01")]
    U18_cult_01 = 0x100002F1,
    
    [Description("U18_cult_02")]
    U18_cult_02 = 0x100002F2,
    
    [Description("U18_cult_03")]
    U18_cult_03 = 0x100002F3,
    
    [Description("MG_Wheloon_Harbor_assault")]
    MG_Wheloon_Harbor_assault = 0x100002F4,
    
    /// <summary>
    /// The u19 Wheloon and Stormhorns members mix by value from 0x2F5 to 0x30D. Each boss or
    /// capstone variant sits apart from its base entry; for example, Stormhorns_Ambush is 0x2FC and
    /// Ambush_Boss is 0x30A.
    /// </summary>
    [Description("MG_u19_Wheloon_Golf")]
    MG_u19_Wheloon_Golf = 0x100002F5,
    
    [Description("MG_u19_Wheloon_Landscape")]
    MG_u19_Wheloon_Landscape = 0x100002F6,
    
    [Description("MG_u19_Wheloon_Hound")]
    MG_u19_Wheloon_Hound = 0x100002F7,
    
    [Description("MG_u19_Wheloon_Hound_Sewers")]
    MG_u19_Wheloon_Hound_Sewers = 0x100002F8,
    
    [Description("MG_u19_Wheloon_Good")]
    MG_u19_Wheloon_Good = 0x100002F9,
    
    [Description("MG_u19_Wheloon_Army")]
    MG_u19_Wheloon_Army = 0x100002FA,
    
    [Description("MG_u19_Wheloon_Capstone")]
    MG_u19_Wheloon_Capstone = 0x100002FB,
    
    [Description("MG_u19_Stormhorns_Ambush")]
    MG_u19_Stormhorns_Ambush = 0x100002FC,
    
    [Description("MG_u19_Stormhorns_Landscape")]
    MG_u19_Stormhorns_Landscape = 0x100002FD,
    
    [Description("MG_u19_Stormhorns_Sierra")]
    MG_u19_Stormhorns_Sierra = 0x100002FE,
    
    [Description("MG_u19_Stormhorns_Sierra_Boss")]
    MG_u19_Stormhorns_Sierra_Boss = 0x100002FF,
    
    [Description("MG_u19_Stormhorns_Tango")]
    MG_u19_Stormhorns_Tango = 0x10000300,
    
    [Description("MG_u19_Stormhorns_Supply")]
    MG_u19_Stormhorns_Supply = 0x10000301,
    
    [Description("MG_u19_Stormhorns_Capstone")]
    MG_u19_Stormhorns_Capstone = 0x10000302,
    
    [Description("MG_u19_Stormhorns_Fort")]
    MG_u19_Stormhorns_Fort = 0x10000303,
    
    /// <summary>
    /// MG_u19_hallofheros at 0x10000305 leaves 0x10000304 unnamed after MG_u19_Stormhorns_Fort.
    /// </summary>
    [Description("MG_u19_hallofheros")]
    MG_u19_hallofheros = 0x10000305,
    
    [Description("MG_u19_Wheloon_iconic")]
    MG_u19_Wheloon_iconic = 0x10000306,
    
    [Description("MG_u19_Stormhorns_Capstone_Boss")]
    MG_u19_Stormhorns_Capstone_Boss = 0x10000307,
    
    [Description("MG_u19_Wheloon_Capstone_Boss")]
    MG_u19_Wheloon_Capstone_Boss = 0x10000308,
    
    [Description("MG_u19_Wheloon_Capstone_Boss_Shadow")]
    MG_u19_Wheloon_Capstone_Boss_Shadow = 0x10000309,
    
    [Description("MG_u19_Stormhorns_Ambush_Boss")]
    MG_u19_Stormhorns_Ambush_Boss = 0x1000030A,
    
    [Description("MG_u19_Stormhorns_Capstone_Ascension")]
    MG_u19_Stormhorns_Capstone_Ascension = 0x1000030B,
    
    [Description("MG_u19_Stormhorns_Capstone_Pre_Boss")]
    MG_u19_Stormhorns_Capstone_Pre_Boss = 0x1000030C,
    
    [Description("MG_u19_Stormhorns_Capstone_Crash")]
    MG_u19_Stormhorns_Capstone_Crash = 0x1000030D,
    
    /// <summary>
    /// The u20 members take 0x30E to 0x315 without a gap. The training, vampire and reincarnation
    /// variants are mixed in value order.
    /// </summary>
    [Description("MG_u20_standalone_vampire")]
    MG_u20_standalone_vampire = 0x1000030E,
    
    [Description("MG_u20_standalone_training")]
    MG_u20_standalone_training = 0x1000030F,
    
    [Description("MG_u20_reincarnation")]
    MG_u20_reincarnation = 0x10000310,
    
    [Description("MG_u20_standalone_training_bossroom")]
    MG_u20_standalone_training_bossroom = 0x10000311,
    
    [Description("MG_u20_reincarnation_FR")]
    MG_u20_reincarnation_FR = 0x10000312,
    
    [Description("MG_u20_standalone_vampire_garden")]
    MG_u20_standalone_vampire_garden = 0x10000313,
    
    [Description("MG_u20_reincarnation_EB")]
    MG_u20_reincarnation_EB = 0x10000314,
    
    [Description("MG_u20_standalone_vampire_bossroom")]
    MG_u20_standalone_vampire_bossroom = 0x10000315,
    
    /// <summary>
    /// This name ends in an underscore, and its Description does too. Parsing
    /// "MG_u21_thunderholme_public" without it fails. Value 0x10000316 before it is unnamed.
    /// </summary>
    [Description("MG_u21_thunderholme_public_")]
    MG_u21_thunderholme_public_ = 0x10000317,
    
    /// <summary>
    /// Skips 0x10000318. This member's prefix is upper-case "U21" while the surrounding
    /// thunderholme members use "u21".
    /// </summary>
    [Description("MG_U21_thunderholme_lake_waterworks")]
    MG_U21_thunderholme_lake_waterworks = 0x10000319,
    
    [Description("MG_u21_thunderholme_shadow_dragon")]
    MG_u21_thunderholme_shadow_dragon = 0x1000031A,
    
    [Description("MG_u21_thunderholme_UD_crypt")]
    MG_u21_thunderholme_UD_crypt = 0x1000031B,
    
    [Description("MG_u21_thunderholme_light_relay")]
    MG_u21_thunderholme_light_relay = 0x1000031C,
    
    [Description("MG_u21_thunderholme_hub_temple")]
    MG_u21_thunderholme_hub_temple = 0x1000031D,
    
    [Description("MG_u21_thunderholme_double_dragons")]
    MG_u21_thunderholme_double_dragons = 0x1000031E,
    
    [Description("MG_u21_thunderholme_forge")]
    MG_u21_thunderholme_forge = 0x1000031F,
    
    [Description("MG_u21_thunderholme_living_mining")]
    MG_u21_thunderholme_living_mining = 0x10000320,
    
    [Description("MG_u21_thunderholme_armory")]
    MG_u21_thunderholme_armory = 0x10000321,
    
    [Description("MG_u21_thunderholme_mushrooms")]
    MG_u21_thunderholme_mushrooms = 0x10000322,
    
    /// <summary>
    /// The hauntedhalls hallway members are not in word order by value: one at 0x323, four at
    /// 0x324, three at 0x327 and two at 0x32B.
    /// </summary>
    [Description("MG_u21_hauntedhalls_hallway_one")]
    MG_u21_hauntedhalls_hallway_one = 0x10000323,
    
    [Description("MG_u21_hauntedhalls_hallway_four")]
    MG_u21_hauntedhalls_hallway_four = 0x10000324,
    
    [Description("MG_u21_hauntedhalls_othermonster")]
    MG_u21_hauntedhalls_othermonster = 0x10000325,
    
    [Description("MG_u21_hauntedhalls_kobolds")]
    MG_u21_hauntedhalls_kobolds = 0x10000326,
    
    [Description("MG_u21_hauntedhalls_hallway_three")]
    MG_u21_hauntedhalls_hallway_three = 0x10000327,
    
    [Description("MG_u21_hauntedhalls_whisper")]
    MG_u21_hauntedhalls_whisper = 0x10000328,
    
    [Description("MG_u21_hauntedhalls_skeletons")]
    MG_u21_hauntedhalls_skeletons = 0x10000329,
    
    [Description("MG_u21_hauntedhalls_whitedragon")]
    MG_u21_hauntedhalls_whitedragon = 0x1000032A,
    
    [Description("MG_u21_hauntedhalls_hallway_two")]
    MG_u21_hauntedhalls_hallway_two = 0x1000032B,
    
    [Description("MG_u21_hauntedhalls_zentarum")]
    MG_u21_hauntedhalls_zentarum = 0x1000032C,
    
    [Description("MG_u21_hauntedhalls_woods_hub")]
    MG_u21_hauntedhalls_woods_hub = 0x1000032D,
    
    /// <summary>
    /// MG_u21_thunderholme_dracomaze at 0x1000032F leaves 0x1000032E unnamed after the hauntedhalls
    /// woods hub.
    /// </summary>
    [Description("MG_u21_thunderholme_dracomaze")]
    MG_u21_thunderholme_dracomaze = 0x1000032F,

    /// <summary>
    /// The u22 epic3bc members run from 0x330 to 0x33F. Each "_boss" variant comes after all the
    /// base names rather than beside its own base.
    /// </summary>
    [Description("MG_u22_epic3bc_prove_your_worth")]
    MG_u22_epic3bc_prove_your_worth = 0x10000330,
    
    [Description("MG_u22_epic3bc_ghost_of_chance")]
    MG_u22_epic3bc_ghost_of_chance = 0x10000331,
    
    [Description("MG_u22_epic3bc_legend_of_two_toed_tobias")]
    MG_u22_epic3bc_legend_of_two_toed_tobias = 0x10000332,
    
    [Description("MG_u22_epic3bc_capstone_dragon")]
    MG_u22_epic3bc_capstone_dragon = 0x10000333,
    
    [Description("MG_u22_epic3bc_capstone_hordes_of_pirates")]
    MG_u22_epic3bc_capstone_hordes_of_pirates = 0x10000334,
    
    [Description("MG_u22_epic3bc_capstone_prepare_for_battle")]
    MG_u22_epic3bc_capstone_prepare_for_battle = 0x10000335,
    
    [Description("MG_u22_epic3bc_capstone_treasure_room")]
    MG_u22_epic3bc_capstone_treasure_room = 0x10000336,
    
    [Description("MG_u22_epic3bc_capstone_fog_bank")]
    MG_u22_epic3bc_capstone_fog_bank = 0x10000337,
    
    [Description("MG_u22_epic3bc_capstone_nervous_pirates")]
    MG_u22_epic3bc_capstone_nervous_pirates = 0x10000338,
    
    [Description("MG_u22_epic3bc_old_grey_garl")]
    MG_u22_epic3bc_old_grey_garl = 0x10000339,
    
    [Description("MG_u22_epic3bc_prove_your_worth_boss")]
    MG_u22_epic3bc_prove_your_worth_boss = 0x1000033A,
    
    [Description("MG_u22_epic3bc_ghost_of_chance_boss")]
    MG_u22_epic3bc_ghost_of_chance_boss = 0x1000033B,
    
    /// <summary>
    /// old_grey_garl_boss at 0x1000033D leaves 0x1000033C unnamed, the last single-value gap before
    /// the u23 run.
    /// </summary>
    [Description("MG_u22_epic3bc_old_grey_garl_boss")]
    MG_u22_epic3bc_old_grey_garl_boss = 0x1000033D,
    
    [Description("MG_u22_epic3bc_legend_of_two_toed_tobias_boss")]
    MG_u22_epic3bc_legend_of_two_toed_tobias_boss = 0x1000033E,
    
    [Description("MG_u22_epic3bc_capstone_nervous_pirates_int")]
    MG_u22_epic3bc_capstone_nervous_pirates_int = 0x1000033F,
    
    /// <summary>
    /// The u23 doomsphere floors are spread out: floor1 at 0x340, floor2 at 0x344, floor3 at 0x346
    /// and floor4 at 0x347, with the base doomsphere entry between floor1 and floor2.
    /// </summary>
    [Description("MG_u23_epicorchard_doomsphere_floor1")]
    MG_u23_epicorchard_doomsphere_floor1 = 0x10000340,
    
    [Description("MG_u23_epicorchard_doomsphere")]
    MG_u23_epicorchard_doomsphere = 0x10000341,
    
    [Description("MG_u23_epicorchard_temple_maruts")]
    MG_u23_epicorchard_temple_maruts = 0x10000342,
    
    [Description("MG_u23_epicorchard_fleshmaker")]
    MG_u23_epicorchard_fleshmaker = 0x10000343,
    
    [Description("MG_u23_epicorchard_doomsphere_floor2")]
    MG_u23_epicorchard_doomsphere_floor2 = 0x10000344,
    
    [Description("MG_u23_epicorchard_fleshmaker_bossroom")]
    MG_u23_epicorchard_fleshmaker_bossroom = 0x10000345,
    
    [Description("MG_u23_epicorchard_doomsphere_floor3")]
    MG_u23_epicorchard_doomsphere_floor3 = 0x10000346,
    
    [Description("MG_u23_epicorchard_doomsphere_floor4")]
    MG_u23_epicorchard_doomsphere_floor4 = 0x10000347,
    
    [Description("MG_u23_epicorchard_inferno_boss")]
    MG_u23_epicorchard_inferno_boss = 0x10000348,
    
    [Description("MG_u23_epicorchard_raid_arena")]
    MG_u23_epicorchard_raid_arena = 0x10000349,
    
    [Description("MG_u23_epicorchard_temple")]
    MG_u23_epicorchard_temple = 0x1000034A,
    
    [Description("MG_u23_epicorchard_inferno")]
    MG_u23_epicorchard_inferno = 0x1000034B,
    
    [Description("MG_u23_epicorchard_raid_arena_room1")]
    MG_u23_epicorchard_raid_arena_room1 = 0x1000034C,
    
    [Description("MG_u23_epicorchard_raid_arena_room2")]
    MG_u23_epicorchard_raid_arena_room2 = 0x1000034D,
    
    [Description("MG_u23_epicorchard_raid_arena_room3")]
    MG_u23_epicorchard_raid_arena_room3 = 0x1000034E,
    
    [Description("MG_u23_epicorchard_temple_boss")]
    MG_u23_epicorchard_temple_boss = 0x1000034F,
    
    /// <summary>
    /// The u24 members fill 0x350 to 0x35B. The base name and its "_2" and "_3" variants are not
    /// adjacent in value.
    /// </summary>
    [Description("MG_u24_Delerium3_DanceHall")]
    MG_u24_Delerium3_DanceHall = 0x10000350,
    
    [Description("MG_u24_Cult_of_Dragon")]
    MG_u24_Cult_of_Dragon = 0x10000351,
    
    [Description("MG_u24_Delerium3_DanceHall_2")]
    MG_u24_Delerium3_DanceHall_2 = 0x10000352,
    
    [Description("MG_u24_Delerium3_DanceHall_3")]
    MG_u24_Delerium3_DanceHall_3 = 0x10000353,
    
    [Description("MG_u24_Palace_of_Stone")]
    MG_u24_Palace_of_Stone = 0x10000354,
    
    [Description("MG_u24_Fashion_Show")]
    MG_u24_Fashion_Show = 0x10000355,
    
    [Description("MG_u24_Palace_of_Stone_Boss")]
    MG_u24_Palace_of_Stone_Boss = 0x10000356,
    
    [Description("MG_u24_Cult_of_Dragon_2")]
    MG_u24_Cult_of_Dragon_2 = 0x10000357,
    
    [Description("MG_u24_Cult_of_Dragon_3")]
    MG_u24_Cult_of_Dragon_3 = 0x10000358,
    
    [Description("MG_u24_Fashion_Show_2")]
    MG_u24_Fashion_Show_2 = 0x10000359,
    
    [Description("MG_u24_Fashion_Show_3")]
    MG_u24_Fashion_Show_3 = 0x1000035A,
    
    [Description("MG_u24_Palace_of_Stone_Museum")]
    MG_u24_Palace_of_Stone_Museum = 0x1000035B,
    
    /// <summary>
    /// The six u25 TOEE members take 0x35C to 0x361, with the Boss entry first and Explore_1 to
    /// Explore_5 after it in suffix order.
    /// </summary>
    [Description("MG_u25_TOEE_Boss")]
    MG_u25_TOEE_Boss = 0x1000035C,
    
    [Description("MG_u25_TOEE_Explore_1")]
    MG_u25_TOEE_Explore_1 = 0x1000035D,
    
    [Description("MG_u25_TOEE_Explore_2")]
    MG_u25_TOEE_Explore_2 = 0x1000035E,
    
    [Description("MG_u25_TOEE_Explore_3")]
    MG_u25_TOEE_Explore_3 = 0x1000035F,
    
    [Description("MG_u25_TOEE_Explore_4")]
    MG_u25_TOEE_Explore_4 = 0x10000360,
    
    [Description("MG_u25_TOEE_Explore_5")]
    MG_u25_TOEE_Explore_5 = 0x10000361,
    
    /// <summary>
    /// The rl Explore entries go Explore4 at 0x362, then Landscape, Tavern and Boss, then Explore1
    /// to Explore3 at 0x366 to 0x368. Value order and suffix order disagree.
    /// </summary>
    [Description("MG_rl_Explore4")]
    MG_rl_Explore4 = 0x10000362,
    
    [Description("MG_rl_Landscape")]
    MG_rl_Landscape = 0x10000363,
    
    [Description("MG_rl_Tavern")]
    MG_rl_Tavern = 0x10000364,
    
    [Description("MG_rl_Boss")]
    MG_rl_Boss = 0x10000365,
    
    [Description("MG_rl_Explore1")]
    MG_rl_Explore1 = 0x10000366,
    
    [Description("MG_rl_Explore2")]
    MG_rl_Explore2 = 0x10000367,
    
    [Description("MG_rl_Explore3")]
    MG_rl_Explore3 = 0x10000368,
    
    [Description("MG_rl_spooky_house")]
    MG_rl_spooky_house = 0x10000369,
    
    [Description("MG_rl_abbey_pool")]
    MG_rl_abbey_pool = 0x1000036A,
    
    [Description("MG_City_Night_Guitar")]
    MG_City_Night_Guitar = 0x1000036B,
    
    /// <summary>
    /// The sharn members take 0x36C to 0x37D with no gap, but lower, middle and upper as well as
    /// inside and outside alternate by value. Selecting one tier means matching names.
    /// </summary>
    [Description("MG_sharn_city_lower_inside_1")]
    MG_sharn_city_lower_inside_1 = 0x1000036C,
    
    [Description("MG_sharn_city_middle_inside_1")]
    MG_sharn_city_middle_inside_1 = 0x1000036D,
    
    [Description("MG_sharn_city_lower_inside_2")]
    MG_sharn_city_lower_inside_2 = 0x1000036E,
    
    [Description("MG_sharn_city_middle_inside_2")]
    MG_sharn_city_middle_inside_2 = 0x1000036F,
    
    [Description("MG_sharn_cogs_landscape")]
    MG_sharn_cogs_landscape = 0x10000370,
    
    [Description("MG_sharn_city_lower_outside_1")]
    MG_sharn_city_lower_outside_1 = 0x10000371,
    
    [Description("MG_sharn_public")]
    MG_sharn_public = 0x10000372,
    
    [Description("MG_sharn_city_lower_outside_2")]
    MG_sharn_city_lower_outside_2 = 0x10000373,
    
    [Description("MG_sharn_city_middle_outside_1")]
    MG_sharn_city_middle_outside_1 = 0x10000374,
    
    [Description("MG_sharn_city_middle_outside_2")]
    MG_sharn_city_middle_outside_2 = 0x10000375,
    
    [Description("MG_sharn_city_upper_outside_1")]
    MG_sharn_city_upper_outside_1 = 0x10000376,
    
    [Description("MG_sharn_city_upper_outside_2")]
    MG_sharn_city_upper_outside_2 = 0x10000377,
    
    [Description("MG_sharn_city_upper_inside_1")]
    MG_sharn_city_upper_inside_1 = 0x10000378,
    
    [Description("MG_sharn_cogs_dungeon_1")]
    MG_sharn_cogs_dungeon_1 = 0x10000379,
    
    [Description("MG_sharn_city_upper_inside_2")]
    MG_sharn_city_upper_inside_2 = 0x1000037A,
    
    [Description("MG_sharn_cogs_dungeon_2")]
    MG_sharn_cogs_dungeon_2 = 0x1000037B,
    
    [Description("MG_sharn_cogs_dungeon_3")]
    MG_sharn_cogs_dungeon_3 = 0x1000037C,
    
    [Description("MG_sharn_public_2")]
    MG_sharn_public_2 = 0x1000037D,
    
    /// <summary>
    /// The fey members here run 0x37E to 0x38C. Five more fey_hunt entries come later at 0x3D2 to
    /// 0x3D6, so a value range over this block leaves them out.
    /// </summary>
    [Description("MG_fey_landscape")]
    MG_fey_landscape = 0x1000037E,
    
    [Description("MG_fey_public")]
    MG_fey_public = 0x1000037F,
    
    [Description("MG_fey_winter_outside")]
    MG_fey_winter_outside = 0x10000380,
    
    [Description("MG_fey_revels")]
    MG_fey_revels = 0x10000381,
    
    [Description("MG_fey_summer_outside_2")]
    MG_fey_summer_outside_2 = 0x10000382,
    
    [Description("MG_fey_landscape_winter")]
    MG_fey_landscape_winter = 0x10000383,
    
    [Description("MG_fey_landscape_swamp")]
    MG_fey_landscape_swamp = 0x10000384,
    
    [Description("MG_fey_summer_inside")]
    MG_fey_summer_inside = 0x10000385,
    
    [Description("MG_fey_summer_outside")]
    MG_fey_summer_outside = 0x10000386,
    
    [Description("MG_fey_epic_outside")]
    MG_fey_epic_outside = 0x10000387,
    
    [Description("MG_fey_winter_inside")]
    MG_fey_winter_inside = 0x10000388,
    
    [Description("MG_fey_epic_inside")]
    MG_fey_epic_inside = 0x10000389,
    
    [Description("MG_fey_summer_inside_2")]
    MG_fey_summer_inside_2 = 0x1000038A,
    
    [Description("MG_fey_winter_dance")]
    MG_fey_winter_dance = 0x1000038B,
    
    [Description("MG_fey_raid_satyr")]
    MG_fey_raid_satyr = 0x1000038C,

    /// <summary>
    /// The saltmarsh members take 0x38D to 0x397. The Description and name both use "hanted" for
    /// the house entry, so a lookup has to use that exact spelling.
    /// </summary>
    [Description("MG_saltmarsh_sahuagin_underwater")]
    MG_saltmarsh_sahuagin_underwater = 0x1000038D,
    
    [Description("MG_saltmarsh_public")]
    MG_saltmarsh_public = 0x1000038E,
    
    [Description("MG_saltmarsh_ship")]
    MG_saltmarsh_ship = 0x1000038F,
    
    [Description("MG_saltmarsh_landscape_marsh")]
    MG_saltmarsh_landscape_marsh = 0x10000390,
    
    [Description("MG_saltmarsh_hanted_house")]
    MG_saltmarsh_hanted_house = 0x10000391,
    
    [Description("MG_saltmarsh_inside_dungeon")]
    MG_saltmarsh_inside_dungeon = 0x10000392,
    
    [Description("MG_saltmarsh_landscape_inland")]
    MG_saltmarsh_landscape_inland = 0x10000393,
    
    [Description("MG_saltmarsh_lizardfolk")]
    MG_saltmarsh_lizardfolk = 0x10000394,
    
    [Description("MG_saltmarsh_outside_dungeon")]
    MG_saltmarsh_outside_dungeon = 0x10000395,
    
    [Description("MG_saltmarsh_sahuagin")]
    MG_saltmarsh_sahuagin = 0x10000396,
    
    [Description("MG_saltmarsh_landscape")]
    MG_saltmarsh_landscape = 0x10000397,
    
    /// <summary>
    /// The dread members take 0x398 to 0x3A7, with MG_snowpeaks at 0x3A2 in the middle. A
    /// dread-only value range would also take in that member.
    /// </summary>
    [Description("MG_dread_dungeon_public")]
    MG_dread_dungeon_public = 0x10000398,
    
    [Description("MG_dread_landscape_lava")]
    MG_dread_landscape_lava = 0x10000399,
    
    [Description("MG_dread_landscape")]
    MG_dread_landscape = 0x1000039A,
    
    [Description("MG_dread_dungeon_interior_1")]
    MG_dread_dungeon_interior_1 = 0x1000039B,
    
    [Description("MG_dread_dungeon_interior_2")]
    MG_dread_dungeon_interior_2 = 0x1000039C,
    
    [Description("MG_dread_landscape_mountain")]
    MG_dread_landscape_mountain = 0x1000039D,
    
    [Description("MG_dread_dungeon_interior_3")]
    MG_dread_dungeon_interior_3 = 0x1000039E,
    
    [Description("MG_dread_dungeon_capstone")]
    MG_dread_dungeon_capstone = 0x1000039F,
    
    [Description("MG_dread_dungeon_mountain")]
    MG_dread_dungeon_mountain = 0x100003A0,
    
    [Description("MG_dread_dungeon_jungle")]
    MG_dread_dungeon_jungle = 0x100003A1,
    
    [Description("MG_snowpeaks")]
    MG_snowpeaks = 0x100003A2,
    
    [Description("MG_dread_landscape_jungle")]
    MG_dread_landscape_jungle = 0x100003A3,
    
    [Description("MG_dread_dungeon_epic")]
    MG_dread_dungeon_epic = 0x100003A4,
    
    [Description("MG_dread_fanfare_capstone")]
    MG_dread_fanfare_capstone = 0x100003A5,
    
    [Description("MG_dread_fanfare_landscape")]
    MG_dread_fanfare_landscape = 0x100003A6,
    
    [Description("MG_dread_fanfare_interior")]
    MG_dread_fanfare_interior = 0x100003A7,

    /// <summary>
    /// The morgrave members run 0x3A8 to 0x3B2 with start at 0x3AF, middle at 0x3B2 and capstone
    /// earlier at 0x3AB.
    /// </summary>
    [Description("MG_morgrave_public_commons")]
    MG_morgrave_public_commons = 0x100003A8,
    
    [Description("MG_morgrave_public_quad")]
    MG_morgrave_public_quad = 0x100003A9,
    
    [Description("MG_morgrave_venca_interior")]
    MG_morgrave_venca_interior = 0x100003AA,
    
    [Description("MG_morgrave_1_capstone")]
    MG_morgrave_1_capstone = 0x100003AB,
    
    [Description("MG_morgrave_astral_plane")]
    MG_morgrave_astral_plane = 0x100003AC,
    
    [Description("MG_morgrave_sharn_interior_a")]
    MG_morgrave_sharn_interior_a = 0x100003AD,
    
    [Description("MG_morgrave_sharn_interior_b")]
    MG_morgrave_sharn_interior_b = 0x100003AE,
    
    [Description("MG_morgrave_1_start")]
    MG_morgrave_1_start = 0x100003AF,
    
    [Description("MG_morgrave_shavarath")]
    MG_morgrave_shavarath = 0x100003B0,
    
    [Description("MG_morgrave_raid")]
    MG_morgrave_raid = 0x100003B1,
    
    [Description("MG_morgrave_1_middle")]
    MG_morgrave_1_middle = 0x100003B2,
    
    /// <summary>
    /// The myth and sim members interleave from 0x3B3 to 0x3C5. The five sim entries at 0x3B5 to
    /// 0x3B9 split the myth landscape entries from the myth dungeon entries.
    /// </summary>
    [Description("MG_myth_public")]
    MG_myth_public = 0x100003B3,
    
    [Description("MG_myth_landscape")]
    MG_myth_landscape = 0x100003B4,
    
    [Description("MG_sim_date_restaurant")]
    MG_sim_date_restaurant = 0x100003B5,
    
    [Description("MG_sim_date_carnival")]
    MG_sim_date_carnival = 0x100003B6,
    
    [Description("MG_sim_date_park")]
    MG_sim_date_park = 0x100003B7,
    
    [Description("MG_sim_misc")]
    MG_sim_misc = 0x100003B8,
    
    [Description("MG_sim_cook")]
    MG_sim_cook = 0x100003B9,
    
    [Description("MG_myth_dungeon_elf")]
    MG_myth_dungeon_elf = 0x100003BA,
    
    [Description("MG_myth_dungeon_time_past")]
    MG_myth_dungeon_time_past = 0x100003BB,
    
    [Description("MG_myth_raid_1")]
    MG_myth_raid_1 = 0x100003BC,
    
    [Description("MG_myth_raid_2")]
    MG_myth_raid_2 = 0x100003BD,
    
    [Description("MG_myth_landscape_dwarf")]
    MG_myth_landscape_dwarf = 0x100003BE,
    
    [Description("MG_myth_dungeon_red_wizard_1")]
    MG_myth_dungeon_red_wizard_1 = 0x100003BF,
    
    [Description("MG_myth_dungeon_red_wizard_2")]
    MG_myth_dungeon_red_wizard_2 = 0x100003C0,
    
    [Description("MG_myth_dungeon_time")]
    MG_myth_dungeon_time = 0x100003C1,
    
    [Description("MG_myth_dungeon_general_1")]
    MG_myth_dungeon_general_1 = 0x100003C2,
    
    [Description("MG_myth_dungeon_oghma")]
    MG_myth_dungeon_oghma = 0x100003C3,
    
    [Description("MG_myth_dungeon_general_2")]
    MG_myth_dungeon_general_2 = 0x100003C4,
    
    [Description("MG_myth_landscape_forest")]
    MG_myth_landscape_forest = 0x100003C5,
    
    /// <summary>
    /// The lamordia members fill 0x3C6 to 0x3D1 with no gap. The numbered general dungeon entries
    /// are consecutive at 0x3CE to 0x3D0.
    /// </summary>
    [Description("MG_lamordia_public")]
    MG_lamordia_public = 0x100003C6,
    
    [Description("MG_lamordia_dungeon_doctor")]
    MG_lamordia_dungeon_doctor = 0x100003C7,
    
    [Description("MG_lamordia_landscape_slums")]
    MG_lamordia_landscape_slums = 0x100003C8,
    
    [Description("MG_lamordia_dungeon_baron")]
    MG_lamordia_dungeon_baron = 0x100003C9,
    
    [Description("MG_lamordia_landscape_outskirts")]
    MG_lamordia_landscape_outskirts = 0x100003CA,
    
    [Description("MG_lamordia_dungeon_temple")]
    MG_lamordia_dungeon_temple = 0x100003CB,
    
    [Description("MG_lamordia_raid_epic")]
    MG_lamordia_raid_epic = 0x100003CC,
    
    [Description("MG_lamordia_landscape")]
    MG_lamordia_landscape = 0x100003CD,
    
    [Description("MG_lamordia_dungeon_general_1")]
    MG_lamordia_dungeon_general_1 = 0x100003CE,
    
    [Description("MG_lamordia_dungeon_general_2")]
    MG_lamordia_dungeon_general_2 = 0x100003CF,
    
    [Description("MG_lamordia_dungeon_general_3")]
    MG_lamordia_dungeon_general_3 = 0x100003D0,
    
    [Description("MG_lamordia_dungeon_mine")]
    MG_lamordia_dungeon_mine = 0x100003D1,
    
    /// <summary>
    /// The fey_hunt members continue the fey names at 0x3D2 to 0x3D6, far from the earlier fey
    /// block. Their names use capitalised words, unlike the lower-case fey entries above.
    /// </summary>
    [Description("MG_fey_hunt_Formal_Dance_Song")]
    MG_fey_hunt_Formal_Dance_Song = 0x100003D2,
    
    [Description("MG_fey_hunt_Battle_Song")]
    MG_fey_hunt_Battle_Song = 0x100003D3,
    
    [Description("MG_fey_hunt_Tavern_Song")]
    MG_fey_hunt_Tavern_Song = 0x100003D4,
    
    [Description("MG_fey_hunt_Nature_Mandolin_Song")]
    MG_fey_hunt_Nature_Mandolin_Song = 0x100003D5,
    
    [Description("MG_fey_hunt_Ghostly_Fiddle_Song")]
    MG_fey_hunt_Ghostly_Fiddle_Song = 0x100003D6,
    
    /// <summary>
    /// The demonlords members take 0x3D7 to 0x3E1, the last eleven values, with no gap between
    /// them.
    /// </summary>
    [Description("MG_demonlords_demons")]
    MG_demonlords_demons = 0x100003D7,
    
    [Description("MG_demonlords_heist")]
    MG_demonlords_heist = 0x100003D8,

    [Description("MG_demonlords_public")]
    MG_demonlords_public = 0x100003D9,
    
    [Description("MG_demonlords_dungeon_1")]
    MG_demonlords_dungeon_1 = 0x100003DA,
    
    [Description("MG_demonlords_dungeon_2")]
    MG_demonlords_dungeon_2 = 0x100003DB,
    
    [Description("MG_demonlords_raid_epic")]
    MG_demonlords_raid_epic = 0x100003DC,
    
    [Description("MG_demonlords_dungeon_3")]
    MG_demonlords_dungeon_3 = 0x100003DD,
    
    [Description("MG_demonlords_landscape")]
    MG_demonlords_landscape = 0x100003DE,
    
    [Description("MG_demonlords_wedding")]
    MG_demonlords_wedding = 0x100003DF,
    
    [Description("MG_demonlords_town")]
    MG_demonlords_town = 0x100003E0,
    
    /// <summary>
    /// The highest declared value is 0x100003E1 (268436449). This member has no trailing comma, so
    /// declaring another after it needs one added here. A new value of 0x100003E2 or more keeps
    /// declaration order matching numeric order. Reusing an existing number would give one value
    /// two names, and ToString() on that value could return either name.
    /// </summary>
    [Description("MG_demonlords_debrief")]
    MG_demonlords_debrief = 0x100003E1
}
