/*
 * Names sky setups as uint codes with Description labels that repeat each member name. Every code
 * lies between 0x10000001 and 0x100000B5 and no member is zero, so default(SkyLocalName) matches
 * nothing; codes mostly rise by one but skip several values. Casting any uint to this enum never
 * fails, so a raw value read from data needs Enum.IsDefined before it is treated as a named sky.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230001B8)] // 587203000
public enum SkyLocalName : uint
{
    /// <summary>
    /// RestlessIsles holds the lowest code, 0x10000001; the codes from here through Sunny_Blue at
    /// 0x10000010 are contiguous.
    /// </summary>
    [Description("RestlessIsles")]
    RestlessIsles = 0x10000001,

    [Description("Jorasco")]
    Jorasco = 0x10000002,

    [Description("Deneith")]
    Deneith = 0x10000003,

    [Description("Storm_Grey")]
    Storm_Grey = 0x10000004,

    [Description("Phiarlan")]
    Phiarlan = 0x10000005,

    /// <summary>
    /// Twelve_Default (0x06) and Twelve_Landscape (0x1F) share a prefix but not a code range, as do
    /// most families here, so grouping members by family has to go by name, not by numeric range.
    /// </summary>
    [Description("Twelve_Default")]
    Twelve_Default = 0x10000006,

    [Description("Sunny")]
    Sunny = 0x10000007,

    [Description("Wasteland")]
    Wasteland = 0x10000008,

    [Description("E3_Sunny_Blue")]
    E3_Sunny_Blue = 0x10000009,

    /// <summary>
    /// Misty_Night has later variants Misty_Night_B at 0x1D and Misty_Night_NoKeyLight at 0x2E;
    /// each variant is a member with its own code, not reachable from this one by a fixed offset.
    /// </summary>
    [Description("Misty_Night")]
    Misty_Night = 0x1000000A,

    [Description("Market")]
    Market = 0x1000000B,

    [Description("Map")]
    Map = 0x1000000C,

    [Description("Dragon")]
    Dragon = 0x1000000D,

    [Description("Storm_Yellow")]
    Storm_Yellow = 0x1000000E,

    [Description("Kundarak")]
    Kundarak = 0x1000000F,

    [Description("Sunny_Blue")]
    Sunny_Blue = 0x10000010,

    /// <summary>
    /// Code 0x10000011 is skipped between Sunny_Blue and E3_Jungle; for example
    /// (SkyLocalName)0x10000011 casts without error, Enum.IsDefined returns false for it, and
    /// ToString gives the decimal "268435473" instead of a name.
    /// </summary>
    [Description("E3_Jungle")]
    E3_Jungle = 0x10000012,

    [Description("Storm_Peach")]
    Storm_Peach = 0x10000013,

    [Description("Harbor")]
    Harbor = 0x10000014,

    [Description("Graveyard")]
    Graveyard = 0x10000015,

    [Description("Desert_Default")]
    Desert_Default = 0x10000016,

    /// <summary>
    /// Codes 0x17 to 0x19 are unnamed, so Harbor_B follows Desert_Default with a jump of four; from
    /// here the run stays contiguous up to Cormyr_Day at 0x45.
    /// </summary>
    [Description("Harbor_B")]
    Harbor_B = 0x1000001A,

    [Description("Irestone")]
    Irestone = 0x1000001B,

    [Description("Gianthold")]
    Gianthold = 0x1000001C,

    [Description("Misty_Night_B")]
    Misty_Night_B = 0x1000001D,

    [Description("Ataraxia")]
    Ataraxia = 0x1000001E,

    [Description("Twelve_Landscape")]
    Twelve_Landscape = 0x1000001F,

    /// <summary>
    /// Necropolis_Default_Day at 0x20 and Necropolis_Default_Day_MoreFog at 0x42 are separate codes
    /// with no arithmetic link between them.
    /// </summary>
    [Description("Necropolis_Default_Day")]
    Necropolis_Default_Day = 0x10000020,

    [Description("StarField")]
    StarField = 0x10000021,

    [Description("Vale_of_Twilight")]
    Vale_of_Twilight = 0x10000022,

    [Description("Shroud")]
    Shroud = 0x10000023,

    [Description("Market_Tent")]
    Market_Tent = 0x10000024,

    [Description("TutorialCold_Day")]
    TutorialCold_Day = 0x10000025,

    [Description("Jungle_Monastery")]
    Jungle_Monastery = 0x10000026,

    [Description("Ice_Valley")]
    Ice_Valley = 0x10000027,

    [Description("SorjekLair")]
    SorjekLair = 0x10000028,

    /// <summary>
    /// The four Shav members take 0x29 to 0x2C in a row; three of them get variants much later, at
    /// 0x67 to 0x69, in a different order and with none for Shav_Demon.
    /// </summary>
    [Description("Shav_Island")]
    Shav_Island = 0x10000029,

    [Description("Shav_Demon")]
    Shav_Demon = 0x1000002A,

    [Description("Shav_Archon")]
    Shav_Archon = 0x1000002B,

    [Description("Shav_Devil")]
    Shav_Devil = 0x1000002C,

    [Description("Korthos")]
    Korthos = 0x1000002D,

    /// <summary>
    /// Light-related suffixes are spelled several ways in this enum (NoKeyLight, NoLight, No_Light,
    /// NoDirectLight), so a search by suffix has to list each spelling.
    /// </summary>
    [Description("Misty_Night_NoKeyLight")]
    Misty_Night_NoKeyLight = 0x1000002E,

    [Description("Dream")]
    Dream = 0x1000002F,

    [Description("Black")]
    Black = 0x10000030,

    [Description("Airship_Travel_Day")]
    Airship_Travel_Day = 0x10000031,

    [Description("Winter_Festivult_Day")]
    Winter_Festivult_Day = 0x10000032,

    [Description("Eternal_Night_NoSync")]
    Eternal_Night_NoSync = 0x10000033,

    [Description("Mammoth_Valley")]
    Mammoth_Valley = 0x10000034,

    [Description("Swamp")]
    Swamp = 0x10000035,

    [Description("Phiarlan_Day_Carnival")]
    Phiarlan_Day_Carnival = 0x10000036,

    [Description("Swamp_lessfog")]
    Swamp_lessfog = 0x10000037,

    [Description("Market_Fog")]
    Market_Fog = 0x10000038,

    [Description("Night_Blockade")]
    Night_Blockade = 0x10000039,

    [Description("Creepy_Day")]
    Creepy_Day = 0x1000003A,

    [Description("Stormreach_Siege")]
    Stormreach_Siege = 0x1000003B,

    [Description("Foggy_Day")]
    Foggy_Day = 0x1000003C,

    [Description("Creepy_Night")]
    Creepy_Night = 0x1000003D,

    [Description("Foggy_Day_Less_Fog")]
    Foggy_Day_Less_Fog = 0x1000003E,

    [Description("Xoriat")]
    Xoriat = 0x1000003F,

    /// <summary>
    /// Desert_Default (0x16) has variants here at 0x40 and later at 0x9E, whose names end in
    /// No_Rain and No_Light.
    /// </summary>
    [Description("Desert_Default_Day_No_Rain")]
    Desert_Default_Day_No_Rain = 0x10000040,

    [Description("Cannith")]
    Cannith = 0x10000041,

    [Description("Necropolis_Default_Day_MoreFog")]
    Necropolis_Default_Day_MoreFog = 0x10000042,

    [Description("Underdark_Prototype")]
    Underdark_Prototype = 0x10000043,

    [Description("Demonweb")]
    Demonweb = 0x10000044,

    [Description("Cormyr_Day")]
    Cormyr_Day = 0x10000045,

    /// <summary>
    /// Codes 0x46 and 0x47 are unnamed after Cormyr_Day; the other Cormyr members sit at 0x4F to
    /// 0x51 and their no-light forms at 0x6B to 0x6D.
    /// </summary>
    [Description("Cormyr_Darkening")]
    Cormyr_Darkening = 0x10000048,

    [Description("Underdark_Urban")]
    Underdark_Urban = 0x10000049,

    [Description("Underdark_Unlit")]
    Underdark_Unlit = 0x1000004A,

    [Description("Kings_Forest_Highlands")]
    Kings_Forest_Highlands = 0x1000004B,

    [Description("Kings_Forest_Deep")]
    Kings_Forest_Deep = 0x1000004C,

    [Description("Kings_Forest_Burnt")]
    Kings_Forest_Burnt = 0x1000004D,

    [Description("Sschindylryn")]
    Sschindylryn = 0x1000004E,

    [Description("Cormyr_Night")]
    Cormyr_Night = 0x1000004F,

    [Description("Cormyr_Sunset")]
    Cormyr_Sunset = 0x10000050,

    [Description("Cormyr_Day_B")]
    Cormyr_Day_B = 0x10000051,

    [Description("Plant_Capstone")]
    Plant_Capstone = 0x10000052,

    [Description("Plant_Challenge_A")]
    Plant_Challenge_A = 0x10000053,

    /// <summary>
    /// FR_Winter_Festival and its NoSnow variant are adjacent at 0x54 and 0x55, a pair where the
    /// variant directly follows its base code.
    /// </summary>
    [Description("FR_Winter_Festival")]
    FR_Winter_Festival = 0x10000054,

    [Description("FR_Winter_Festival_NoSnow")]
    FR_Winter_Festival_NoSnow = 0x10000055,

    [Description("Wheloon_Day")]
    Wheloon_Day = 0x10000056,

    [Description("Wheloon_Shadowfell")]
    Wheloon_Shadowfell = 0x10000057,

    [Description("Wheloon_Public")]
    Wheloon_Public = 0x10000058,

    [Description("Stormhorns_Valley")]
    Stormhorns_Valley = 0x10000059,

    [Description("Stormhorns_Mountain")]
    Stormhorns_Mountain = 0x1000005A,

    [Description("Stormhorns_Switchback")]
    Stormhorns_Switchback = 0x1000005B,

    [Description("Stormhorns_Whiteout")]
    Stormhorns_Whiteout = 0x1000005C,

    [Description("Stormhorns_Whiteout_Blizzard")]
    Stormhorns_Whiteout_Blizzard = 0x1000005D,

    [Description("Wheloon_Day_Interior")]
    Wheloon_Day_Interior = 0x1000005E,

    /// <summary>
    /// The Stormhorns members run from 0x59 to 0x63, broken by Wheloon_Day_Interior at 0x5E and an
    /// unnamed 0x5F.
    /// </summary>
    [Description("Stormhorns_Cave")]
    Stormhorns_Cave = 0x10000060,

    [Description("Stormhorns_Capstone")]
    Stormhorns_Capstone = 0x10000061,

    [Description("Stormhorns_Whiteout_Blizzard_DayNightCycle")]
    Stormhorns_Whiteout_Blizzard_DayNightCycle = 0x10000062,

    [Description("Stormhorns_Capstone_Foggy")]
    Stormhorns_Capstone_Foggy = 0x10000063,

    /// <summary>
    /// Code 0x64 has no member, so Three_Barrel_Cove takes 0x65.
    /// </summary>
    [Description("Three_Barrel_Cove")]
    Three_Barrel_Cove = 0x10000065,

    /// <summary>
    /// TutorialCold_Day_NoSnow (0x66) lies far from TutorialCold_Day (0x25), so the variant cannot
    /// be derived from the base code by an offset.
    /// </summary>
    [Description("TutorialCold_Day_NoSnow")]
    TutorialCold_Day_NoSnow = 0x10000066,

    [Description("Shav_Archon_NoLight")]
    Shav_Archon_NoLight = 0x10000067,

    [Description("Shav_Island_NoDirectLight")]
    Shav_Island_NoDirectLight = 0x10000068,

    [Description("Shav_Devil_NoLight")]
    Shav_Devil_NoLight = 0x10000069,

    [Description("Creepy_Night_No_Light")]
    Creepy_Night_No_Light = 0x1000006A,

    [Description("Cormyr_Day_B_NoLight")]
    Cormyr_Day_B_NoLight = 0x1000006B,

    [Description("Cormyr_Sunset_No_Light")]
    Cormyr_Sunset_No_Light = 0x1000006C,

    [Description("Cormyr_Night_No_Light")]
    Cormyr_Night_No_Light = 0x1000006D,

    /// <summary>
    /// The two Stormhorns capstone no-light members take 0x6E and 0x6F, well away from their bases
    /// at 0x61 and 0x63.
    /// </summary>
    [Description("Stormhorns_Capstone_Foggy_NoLight")]
    Stormhorns_Capstone_Foggy_NoLight = 0x1000006E,

    [Description("Stormhorns_Capstone_NoLight")]
    Stormhorns_Capstone_NoLight = 0x1000006F,

    [Description("Underdark_Urban_NoLight")]
    Underdark_Urban_NoLight = 0x10000070,

    [Description("Ravenloft_Landscape")]
    Ravenloft_Landscape = 0x10000071,

    [Description("Ravenloft_Fog")]
    Ravenloft_Fog = 0x10000072,

    [Description("Mines_Default")]
    Mines_Default = 0x10000073,

    /// <summary>
    /// Codes 0x74 and 0x75 are unnamed, so the two harbor no-light members start at 0x76; Harbor
    /// itself is 0x14 and Harbor_B 0x1A.
    /// </summary>
    [Description("Harbor_Night_NoLight")]
    Harbor_Night_NoLight = 0x10000076,

    [Description("Harbor_Day_NoLight")]
    Harbor_Day_NoLight = 0x10000077,

    [Description("Stormreach_BrawnPits")]
    Stormreach_BrawnPits = 0x10000078,

    /// <summary>
    /// Sharn members spread from Sharn_Day at 0x79 to Sharn_Soul_Harbor at 0x8B, interleaved with
    /// Fallfest_Night, Newcomers_NoLight and Keep_Default.
    /// </summary>
    [Description("Sharn_Day")]
    Sharn_Day = 0x10000079,

    /// <summary>
    /// Code 0x7A is unnamed between Sharn_Day and Fallfest_Night.
    /// </summary>
    [Description("Fallfest_Night")]
    Fallfest_Night = 0x1000007B,

    [Description("Newcomers_NoLight")]
    Newcomers_NoLight = 0x1000007C,

    [Description("Sharn_Skyline_Night")]
    Sharn_Skyline_Night = 0x1000007D,

    [Description("Sharn_Prequel_Harbor")]
    Sharn_Prequel_Harbor = 0x1000007E,

    [Description("Sharn_Cogs_Forge")]
    Sharn_Cogs_Forge = 0x1000007F,

    [Description("Sharn_Midtown_Day")]
    Sharn_Midtown_Day = 0x10000080,

    [Description("Sharn_Lower_Day")]
    Sharn_Lower_Day = 0x10000081,

    [Description("Sharn_Cogs_Default")]
    Sharn_Cogs_Default = 0x10000082,

    [Description("Sharn_Cogs_Ruins")]
    Sharn_Cogs_Ruins = 0x10000083,

    [Description("Sharn_Cogs_Town")]
    Sharn_Cogs_Town = 0x10000084,

    [Description("Sharn_Upper_Night")]
    Sharn_Upper_Night = 0x10000085,

    /// <summary>
    /// Code 0x86 is unnamed, so Sharn_Upper_Day (0x87) does not sit next to Sharn_Upper_Night
    /// (0x85).
    /// </summary>
    [Description("Sharn_Upper_Day")]
    Sharn_Upper_Day = 0x10000087,

    [Description("Sharn_Midtown_Night")]
    Sharn_Midtown_Night = 0x10000088,

    [Description("Sharn_Lower_Night")]
    Sharn_Lower_Night = 0x10000089,

    [Description("Keep_Default")]
    Keep_Default = 0x1000008A,

    [Description("Sharn_Soul_Harbor")]
    Sharn_Soul_Harbor = 0x1000008B,

    [Description("Keep_Spider")]
    Keep_Spider = 0x1000008C,

    [Description("Keep_Corrupt")]
    Keep_Corrupt = 0x1000008D,

    /// <summary>
    /// The Fey members cover 0x8E to 0x91, their raid members 0x94 to 0x97, the NoKey variants 0x98
    /// and 0x99, and Fey_Dream 0x9B.
    /// </summary>
    [Description("Fey_Marsh")]
    Fey_Marsh = 0x1000008E,

    [Description("Fey_Winter")]
    Fey_Winter = 0x1000008F,

    [Description("Fey_Tree")]
    Fey_Tree = 0x10000090,

    [Description("Fey_Summer")]
    Fey_Summer = 0x10000091,

    [Description("Cerulean_Hills")]
    Cerulean_Hills = 0x10000092,

    [Description("Hag_Cosmic")]
    Hag_Cosmic = 0x10000093,

    [Description("Fey_Raid_Roots")]
    Fey_Raid_Roots = 0x10000094,

    [Description("Fey_Raid_Waterfall")]
    Fey_Raid_Waterfall = 0x10000095,

    [Description("Fey_Raid_Shrooms")]
    Fey_Raid_Shrooms = 0x10000096,

    [Description("Fey_Raid_Pool")]
    Fey_Raid_Pool = 0x10000097,

    [Description("Fey_Summer_NoKey")]
    Fey_Summer_NoKey = 0x10000098,

    [Description("Fey_Winter_NoKey")]
    Fey_Winter_NoKey = 0x10000099,

    [Description("Astral_Plane")]
    Astral_Plane = 0x1000009A,

    [Description("Fey_Dream")]
    Fey_Dream = 0x1000009B,

    [Description("Salt_Default")]
    Salt_Default = 0x1000009C,

    [Description("Snowpeaks")]
    Snowpeaks = 0x1000009D,

    [Description("Desert_Default_Day_No_Light")]
    Desert_Default_Day_No_Light = 0x1000009E,

    [Description("Salt_Night_Static")]
    Salt_Night_Static = 0x1000009F,

    /// <summary>
    /// The Dread members fill the contiguous codes 0xA0 to 0xA7.
    /// </summary>
    [Description("Dread_Island_Horizon")]
    Dread_Island_Horizon = 0x100000A0,

    [Description("Dread_No_Island_Horizon")]
    Dread_No_Island_Horizon = 0x100000A1,

    [Description("Dread_Lava")]
    Dread_Lava = 0x100000A2,

    [Description("Dread_Default")]
    Dread_Default = 0x100000A3,

    [Description("Dread_Mountain")]
    Dread_Mountain = 0x100000A4,

    [Description("Dread_Tar")]
    Dread_Tar = 0x100000A5,

    [Description("Dread_Default_Night_NoLight")]
    Dread_Default_Night_NoLight = 0x100000A6,

    [Description("Dread_Default_Day_NoLight")]
    Dread_Default_Day_NoLight = 0x100000A7,

    [Description("Illithid_Ships")]
    Illithid_Ships = 0x100000A8,

    [Description("MythDrannor_Day")]
    MythDrannor_Day = 0x100000A9,

    /// <summary>
    /// Code 0xAA is unnamed, so MythDrannor_Past_Day takes 0xAB after MythDrannor_Day at 0xA9.
    /// </summary>
    [Description("MythDrannor_Past_Day")]
    MythDrannor_Past_Day = 0x100000AB,

    [Description("MythDrannor_NightOnly_NoLight")]
    MythDrannor_NightOnly_NoLight = 0x100000AC,

    [Description("MythDrannor_DayOnly_NoLight")]
    MythDrannor_DayOnly_NoLight = 0x100000AD,

    /// <summary>
    /// The Lamordia members fill 0xAE to 0xB3, with the day and night no-light members interleaved
    /// between the fog and smog ones.
    /// </summary>
    [Description("Lamordia_Fog")]
    Lamordia_Fog = 0x100000AE,

    [Description("Lamordia_Default_Day_NoLight")]
    Lamordia_Default_Day_NoLight = 0x100000AF,

    [Description("Lamordia_FogMore")]
    Lamordia_FogMore = 0x100000B0,

    [Description("Lamordia_Default_Night_NoLight")]
    Lamordia_Default_Night_NoLight = 0x100000B1,

    [Description("Lamordia_Smog")]
    Lamordia_Smog = 0x100000B2,

    [Description("Lamordia_Default")]
    Lamordia_Default = 0x100000B3,

    [Description("FR_Night_Sea")]
    FR_Night_Sea = 0x100000B4,

    /// <summary>
    /// Underdark_Landscape holds the highest code, 0x100000B5, so any code above it names no
    /// member; the other Underdark members sit at 0x43, 0x49, 0x4A and 0x70.
    /// </summary>
    [Description("Underdark_Landscape")]
    Underdark_Landscape = 0x100000B5,

}
