/*
 * Defines BillingGroup, a set of named unsigned codes from 17 to 669, and gives every member a
 * System.ComponentModel Description string. The type holds only constants and has no methods or
 * shared state, so turning a number into a member or into its Description text is left to whatever
 * reads these attributes. Each number is written out rather than implied by position, so
 * reordering declarations changes nothing, while editing a number changes what that code maps to.
 * Values mostly rise by one in declaration order, but some ranges are unused and members of one
 * naming family are often split across distant values.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The EnumSource attribute tags the whole type with one fixed number, and nothing here states what
/// it means, so leave it as it is unless its reader changes as well. Because the base type is uint,
/// a cast turns any uint into a BillingGroup without error, including values that no member names.
/// </summary>
[EnumSource(587202982)]
public enum BillingGroup : uint
{
    /// <summary>
    /// No member uses 0 through 16, so default(BillingGroup) and a zeroed field hold 0. For 0,
    /// Enum.IsDefined returns false and ToString yields the digits rather than a name, so a test
    /// for an unset value has to compare against 0 directly.
    /// </summary>
    [Description("DDOBootsSpeed")]
    DDOBootsSpeed = 17,

    [Description("StormreachPreorder")]
    StormreachPreorder = 18,

    [Description("StormreachBeta")]
    StormreachBeta = 19,

    [Description("LightRepairBrooch")]
    LightRepairBrooch = 20,

    [Description("StormreachLimited")]
    StormreachLimited = 21,

    [Description("StormreachStandard")]
    StormreachStandard = 22,

    [Description("StormreachTarget")]
    StormreachTarget = 23,

    [Description("StormreachGuest")]
    StormreachGuest = 24,

    [Description("StormreachEUPre")]
    StormreachEUPre = 25,

    [Description("StormreachFounders")]
    StormreachFounders = 26,

    [Description("DDOHaggleRing")]
    DDOHaggleRing = 27,

    [Description("DDOMZONE")]
    DDOMZONE = 28,

    [Description("DDOTrinketPower")]
    DDOTrinketPower = 29,

    [Description("DDOTrinketFavor")]
    DDOTrinketFavor = 30,

    [Description("DDOTrinketArcane")]
    DDOTrinketArcane = 31,

    [Description("DDOBonusBrooch")]
    DDOBonusBrooch = 32,

    /// <summary>
    /// Most members from here on begin with eStore_, but other prefixes keep appearing between
    /// them, so a prefix cannot be used to pick out a numeric range.
    /// </summary>
    [Description("eStore_Feature_Monk")]
    eStore_Feature_Monk = 33,

    [Description("eStore_Content_Necropolis")]
    eStore_Content_Necropolis = 34,

    [Description("eStore_Content_ThreeBarrelCove")]
    eStore_Content_ThreeBarrelCove = 35,

    /// <summary>
    /// The unnumbered CharSlot member takes 36. The numbered series that follows starts at _2, so
    /// no member ends in CharSlot_1.
    /// </summary>
    [Description("eStore_Feature_CharSlot")]
    eStore_Feature_CharSlot = 36,

    /// <summary>
    /// For the numbered CharSlot members the value is 35 plus the suffix. For example, _2 gives 37
    /// and _30 gives 65, which ends the run just before Drow at 66.
    /// </summary>
    [Description("eStore_Feature_CharSlot_2")]
    eStore_Feature_CharSlot_2 = 37,

    [Description("eStore_Feature_CharSlot_3")]
    eStore_Feature_CharSlot_3 = 38,

    [Description("eStore_Feature_CharSlot_4")]
    eStore_Feature_CharSlot_4 = 39,

    [Description("eStore_Feature_CharSlot_5")]
    eStore_Feature_CharSlot_5 = 40,

    [Description("eStore_Feature_CharSlot_6")]
    eStore_Feature_CharSlot_6 = 41,

    [Description("eStore_Feature_CharSlot_7")]
    eStore_Feature_CharSlot_7 = 42,

    [Description("eStore_Feature_CharSlot_8")]
    eStore_Feature_CharSlot_8 = 43,

    [Description("eStore_Feature_CharSlot_9")]
    eStore_Feature_CharSlot_9 = 44,

    [Description("eStore_Feature_CharSlot_10")]
    eStore_Feature_CharSlot_10 = 45,

    [Description("eStore_Feature_CharSlot_11")]
    eStore_Feature_CharSlot_11 = 46,

    [Description("eStore_Feature_CharSlot_12")]
    eStore_Feature_CharSlot_12 = 47,

    [Description("eStore_Feature_CharSlot_13")]
    eStore_Feature_CharSlot_13 = 48,

    [Description("eStore_Feature_CharSlot_14")]
    eStore_Feature_CharSlot_14 = 49,

    [Description("eStore_Feature_CharSlot_15")]
    eStore_Feature_CharSlot_15 = 50,

    [Description("eStore_Feature_CharSlot_16")]
    eStore_Feature_CharSlot_16 = 51,

    [Description("eStore_Feature_CharSlot_17")]
    eStore_Feature_CharSlot_17 = 52,

    [Description("eStore_Feature_CharSlot_18")]
    eStore_Feature_CharSlot_18 = 53,

    [Description("eStore_Feature_CharSlot_19")]
    eStore_Feature_CharSlot_19 = 54,

    [Description("eStore_Feature_CharSlot_20")]
    eStore_Feature_CharSlot_20 = 55,

    [Description("eStore_Feature_CharSlot_21")]
    eStore_Feature_CharSlot_21 = 56,

    [Description("eStore_Feature_CharSlot_22")]
    eStore_Feature_CharSlot_22 = 57,

    [Description("eStore_Feature_CharSlot_23")]
    eStore_Feature_CharSlot_23 = 58,

    [Description("eStore_Feature_CharSlot_24")]
    eStore_Feature_CharSlot_24 = 59,

    [Description("eStore_Feature_CharSlot_25")]
    eStore_Feature_CharSlot_25 = 60,

    [Description("eStore_Feature_CharSlot_26")]
    eStore_Feature_CharSlot_26 = 61,

    [Description("eStore_Feature_CharSlot_27")]
    eStore_Feature_CharSlot_27 = 62,

    [Description("eStore_Feature_CharSlot_28")]
    eStore_Feature_CharSlot_28 = 63,

    [Description("eStore_Feature_CharSlot_29")]
    eStore_Feature_CharSlot_29 = 64,

    [Description("eStore_Feature_CharSlot_30")]
    eStore_Feature_CharSlot_30 = 65,

    [Description("eStore_Feature_Drow")]
    eStore_Feature_Drow = 66,

    /// <summary>
    /// The value 68 has no member, so casting 68 produces an unnamed BillingGroup that
    /// Enum.IsDefined rejects.
    /// </summary>
    [Description("eStore_Feature_Warforged")]
    eStore_Feature_Warforged = 67,

    /// <summary>
    /// Numbering resumes at 69 and then runs without a gap up to 181.
    /// </summary>
    [Description("eStore_Content_ReaversReach")]
    eStore_Content_ReaversReach = 69,

    [Description("eStore_Content_Shavarath")]
    eStore_Content_Shavarath = 70,

    [Description("eStore_Content_Shantokor")]
    eStore_Content_Shantokor = 71,

    [Description("eStore_Content_Catacombs")]
    eStore_Content_Catacombs = 72,

    [Description("eStore_Content_TanglerootGorge")]
    eStore_Content_TanglerootGorge = 73,

    [Description("eStore_Content_Deleras")]
    eStore_Content_Deleras = 74,

    [Description("eStore_Content_SorrowduskIsles")]
    eStore_Content_SorrowduskIsles = 75,

    [Description("eStore_Content_RestlessIsle")]
    eStore_Content_RestlessIsle = 76,

    [Description("eStore_Content_RuinsOfThrenal")]
    eStore_Content_RuinsOfThrenal = 77,

    [Description("eStore_Content_VaultOfNight")]
    eStore_Content_VaultOfNight = 78,

    [Description("eStore_Content_SandsOfMenechtarun")]
    eStore_Content_SandsOfMenechtarun = 79,

    [Description("eStore_Content_GiantholdRuins")]
    eStore_Content_GiantholdRuins = 80,

    [Description("eStore_Content_ValeOfTwilight")]
    eStore_Content_ValeOfTwilight = 81,

    /// <summary>
    /// AccountBank itself is 82, while its SlotsUpgrade and SharedPlatUpgrade members sit in
    /// separate runs further down, so the base and its upgrades do not have adjacent values.
    /// </summary>
    [Description("eStore_Feature_AccountBank")]
    eStore_Feature_AccountBank = 82,

    [Description("eStore_Content_DevilAssault")]
    eStore_Content_DevilAssault = 83,

    [Description("DDOF2PBeta")]
    DDOF2PBeta = 84,

    [Description("eStore_Feature_FavoredSoul")]
    eStore_Feature_FavoredSoul = 85,

    [Description("eStore_Content_CrimeWave")]
    eStore_Content_CrimeWave = 86,

    [Description("eStore_Content_Necropolis2")]
    eStore_Content_Necropolis2 = 87,

    [Description("eStore_Content_Necropolis3")]
    eStore_Content_Necropolis3 = 88,

    [Description("eStore_Content_Necropolis4")]
    eStore_Content_Necropolis4 = 89,

    [Description("eStore_Content_Inspired")]
    eStore_Content_Inspired = 90,

    [Description("eStore_Content_Dreaming")]
    eStore_Content_Dreaming = 91,

    [Description("eStore_Feature_32PtBuild")]
    eStore_Feature_32PtBuild = 92,

    [Description("eStore_Feature_HeadStart")]
    eStore_Feature_HeadStart = 93,

    /// <summary>
    /// The SlotsUpgrade suffixes follow no single formula. _1 to _3 are 94 to 96, _4 is 103, _5 and
    /// _6 are 150 and 151, and _7 and _8 are 222 and 223, so finding the member for a suffix takes
    /// a lookup, not arithmetic.
    /// </summary>
    [Description("eStore_Feature_AccountBank_SlotsUpgrade_1")]
    eStore_Feature_AccountBank_SlotsUpgrade_1 = 94,

    [Description("eStore_Feature_AccountBank_SlotsUpgrade_2")]
    eStore_Feature_AccountBank_SlotsUpgrade_2 = 95,

    [Description("eStore_Feature_AccountBank_SlotsUpgrade_3")]
    eStore_Feature_AccountBank_SlotsUpgrade_3 = 96,

    [Description("eStore_Content_Sentinels")]
    eStore_Content_Sentinels = 97,

    [Description("F2PDDOUp")]
    F2PDDOUp = 98,

    [Description("eStore_Content_Carnival")]
    eStore_Content_Carnival = 99,

    [Description("eStore_Content_Swamp")]
    eStore_Content_Swamp = 100,

    [Description("DDOPreview")]
    DDOPreview = 101,

    [Description("eStore_Content_Droaam2")]
    eStore_Content_Droaam2 = 102,

    /// <summary>
    /// This _4 sits at 103, seven above _3 at 96, and unrelated members fill 97 to 102.
    /// </summary>
    [Description("eStore_Feature_AccountBank_SlotsUpgrade_4")]
    eStore_Feature_AccountBank_SlotsUpgrade_4 = 103,

    [Description("eStore_Feature_HalfElf")]
    eStore_Feature_HalfElf = 104,

    [Description("eStore_Feature_HalfOrc")]
    eStore_Feature_HalfOrc = 105,

    [Description("eStore_Content_Taken")]
    eStore_Content_Taken = 106,

    [Description("eStore_Content_Xoriat")]
    eStore_Content_Xoriat = 107,

    [Description("DDOPAX2011")]
    DDOPAX2011 = 108,

    [Description("eStore_Content_Blades1")]
    eStore_Content_Blades1 = 109,

    [Description("eStore_Content_Blades2")]
    eStore_Content_Blades2 = 110,

    [Description("eStore_Feature_Artificer")]
    eStore_Feature_Artificer = 111,

    [Description("eStore_Feature_SharedPlat")]
    eStore_Feature_SharedPlat = 112,

    /// <summary>
    /// For SharedPlatUpgrade _1 through _10 the value is 112 plus the suffix, so _1 is 113 and _10
    /// is 122. The later suffixes _11 to _14 use a different offset.
    /// </summary>
    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_1")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_1 = 113,

    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_2")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_2 = 114,

    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_3")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_3 = 115,

    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_4")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_4 = 116,

    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_5")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_5 = 117,

    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_6")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_6 = 118,

    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_7")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_7 = 119,

    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_8")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_8 = 120,

    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_9")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_9 = 121,

    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_10")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_10 = 122,

    [Description("eStore_Feature_Druid")]
    eStore_Feature_Druid = 123,

    [Description("eStore_Feature_HeadStart2")]
    eStore_Feature_HeadStart2 = 124,

    [Description("eStore_Feature_EpicDestinies")]
    eStore_Feature_EpicDestinies = 125,

    /// <summary>
    /// The five members beginning DDO_MOTU_ occupy 126 to 130, with the three PreOrder members
    /// first in that run.
    /// </summary>
    [Description("DDO_MOTU_PreOrder_Base")]
    DDO_MOTU_PreOrder_Base = 126,

    [Description("DDO_MOTU_PreOrder_Bundle")]
    DDO_MOTU_PreOrder_Bundle = 127,

    [Description("DDO_MOTU_PreOrder_Collectors")]
    DDO_MOTU_PreOrder_Collectors = 128,

    [Description("DDO_MOTU_Base")]
    DDO_MOTU_Base = 129,

    [Description("DDO_MOTU_Bundle")]
    DDO_MOTU_Bundle = 130,

    [Description("eStore_Content_EveningstarAdventures")]
    eStore_Content_EveningstarAdventures = 131,

    [Description("eStore_Content_EveningstarLandscape")]
    eStore_Content_EveningstarLandscape = 132,

    [Description("eStore_Content_EveningstarChallenges")]
    eStore_Content_EveningstarChallenges = 133,

    [Description("eStore_Content_UnderdarkAdventures")]
    eStore_Content_UnderdarkAdventures = 134,

    [Description("eStore_Content_UnderdarkLandscape")]
    eStore_Content_UnderdarkLandscape = 135,

    [Description("eStore_Content_DemonwebAdventures")]
    eStore_Content_DemonwebAdventures = 136,

    [Description("eStore_Content_DemonwebLandscape")]
    eStore_Content_DemonwebLandscape = 137,

    [Description("DDOPAX2012")]
    DDOPAX2012 = 138,

    /// <summary>
    /// The Description repeats the identifier's capitals exactly, so any case-sensitive match on
    /// this text must use the same spelling.
    /// </summary>
    [Description("STONEOFXP_STARTER")]
    STONEOFXP_STARTER = 139,

    [Description("DDODrowPack")]
    DDODrowPack = 140,

    [Description("DDOHealerPack")]
    DDOHealerPack = 141,

    [Description("DDOChampionPack")]
    DDOChampionPack = 142,

    [Description("DDOMeleePack")]
    DDOMeleePack = 143,

    [Description("DDODruidPack")]
    DDODruidPack = 144,

    [Description("DDOViralPet")]
    DDOViralPet = 145,

    /// <summary>
    /// Vol01 is 146 and Vol02 is 149, with two unrelated members between them. Later volumes use
    /// other suffix widths and lie far away.
    /// </summary>
    [Description("eStore_Feature_MonsterManualVol01")]
    eStore_Feature_MonsterManualVol01 = 146,

    [Description("eStore_Content_Plant")]
    eStore_Content_Plant = 147,

    [Description("eStore_Content_Castles")]
    eStore_Content_Castles = 148,

    [Description("eStore_Feature_MonsterManualVol02")]
    eStore_Feature_MonsterManualVol02 = 149,

    /// <summary>
    /// SlotsUpgrade _5 and _6 take 150 and 151, well apart from _4 at 103.
    /// </summary>
    [Description("eStore_Feature_AccountBank_SlotsUpgrade_5")]
    eStore_Feature_AccountBank_SlotsUpgrade_5 = 150,

    [Description("eStore_Feature_AccountBank_SlotsUpgrade_6")]
    eStore_Feature_AccountBank_SlotsUpgrade_6 = 151,

    /// <summary>
    /// Each Black_Market_Auction_Slot value is 151 plus the two-digit suffix, so _01 is 152 and _30
    /// is 181. The suffix keeps a leading zero below ten.
    /// </summary>
    [Description("eStore_Black_Market_Auction_Slot_01")]
    eStore_Black_Market_Auction_Slot_01 = 152,

    [Description("eStore_Black_Market_Auction_Slot_02")]
    eStore_Black_Market_Auction_Slot_02 = 153,

    [Description("eStore_Black_Market_Auction_Slot_03")]
    eStore_Black_Market_Auction_Slot_03 = 154,

    [Description("eStore_Black_Market_Auction_Slot_04")]
    eStore_Black_Market_Auction_Slot_04 = 155,

    [Description("eStore_Black_Market_Auction_Slot_05")]
    eStore_Black_Market_Auction_Slot_05 = 156,

    [Description("eStore_Black_Market_Auction_Slot_06")]
    eStore_Black_Market_Auction_Slot_06 = 157,

    [Description("eStore_Black_Market_Auction_Slot_07")]
    eStore_Black_Market_Auction_Slot_07 = 158,

    [Description("eStore_Black_Market_Auction_Slot_08")]
    eStore_Black_Market_Auction_Slot_08 = 159,

    [Description("eStore_Black_Market_Auction_Slot_09")]
    eStore_Black_Market_Auction_Slot_09 = 160,

    [Description("eStore_Black_Market_Auction_Slot_10")]
    eStore_Black_Market_Auction_Slot_10 = 161,

    [Description("eStore_Black_Market_Auction_Slot_11")]
    eStore_Black_Market_Auction_Slot_11 = 162,

    [Description("eStore_Black_Market_Auction_Slot_12")]
    eStore_Black_Market_Auction_Slot_12 = 163,

    [Description("eStore_Black_Market_Auction_Slot_13")]
    eStore_Black_Market_Auction_Slot_13 = 164,

    [Description("eStore_Black_Market_Auction_Slot_14")]
    eStore_Black_Market_Auction_Slot_14 = 165,

    [Description("eStore_Black_Market_Auction_Slot_15")]
    eStore_Black_Market_Auction_Slot_15 = 166,

    [Description("eStore_Black_Market_Auction_Slot_16")]
    eStore_Black_Market_Auction_Slot_16 = 167,

    [Description("eStore_Black_Market_Auction_Slot_17")]
    eStore_Black_Market_Auction_Slot_17 = 168,

    [Description("eStore_Black_Market_Auction_Slot_18")]
    eStore_Black_Market_Auction_Slot_18 = 169,

    [Description("eStore_Black_Market_Auction_Slot_19")]
    eStore_Black_Market_Auction_Slot_19 = 170,

    [Description("eStore_Black_Market_Auction_Slot_20")]
    eStore_Black_Market_Auction_Slot_20 = 171,

    [Description("eStore_Black_Market_Auction_Slot_21")]
    eStore_Black_Market_Auction_Slot_21 = 172,

    [Description("eStore_Black_Market_Auction_Slot_22")]
    eStore_Black_Market_Auction_Slot_22 = 173,

    [Description("eStore_Black_Market_Auction_Slot_23")]
    eStore_Black_Market_Auction_Slot_23 = 174,

    [Description("eStore_Black_Market_Auction_Slot_24")]
    eStore_Black_Market_Auction_Slot_24 = 175,

    [Description("eStore_Black_Market_Auction_Slot_25")]
    eStore_Black_Market_Auction_Slot_25 = 176,

    [Description("eStore_Black_Market_Auction_Slot_26")]
    eStore_Black_Market_Auction_Slot_26 = 177,

    [Description("eStore_Black_Market_Auction_Slot_27")]
    eStore_Black_Market_Auction_Slot_27 = 178,

    [Description("eStore_Black_Market_Auction_Slot_28")]
    eStore_Black_Market_Auction_Slot_28 = 179,

    [Description("eStore_Black_Market_Auction_Slot_29")]
    eStore_Black_Market_Auction_Slot_29 = 180,

    /// <summary>
    /// At 181 this is the last value of its run. The values 182 to 195 have no members, and the
    /// next declaration jumps to 196.
    /// </summary>
    [Description("eStore_Black_Market_Auction_Slot_30")]
    eStore_Black_Market_Auction_Slot_30 = 181,

    /// <summary>
    /// Volumes 0003 to 0007 carry a four-digit suffix and take 196 to 200, which is 193 plus the
    /// suffix: 3 gives 196 and 7 gives 200.
    /// </summary>
    [Description("eStore_Feature_MonsterManualVol0003")]
    eStore_Feature_MonsterManualVol0003 = 196,

    [Description("eStore_Feature_MonsterManualVol0004")]
    eStore_Feature_MonsterManualVol0004 = 197,

    [Description("eStore_Feature_MonsterManualVol0005")]
    eStore_Feature_MonsterManualVol0005 = 198,

    [Description("eStore_Feature_MonsterManualVol0006")]
    eStore_Feature_MonsterManualVol0006 = 199,

    [Description("eStore_Feature_MonsterManualVol0007")]
    eStore_Feature_MonsterManualVol0007 = 200,

    [Description("eStore_Content_Wheloon")]
    eStore_Content_Wheloon = 201,

    [Description("eStore_Content_Stormhorns")]
    eStore_Content_Stormhorns = 202,

    [Description("STEAMPACK01")]
    STEAMPACK01 = 203,

    [Description("eStore_Feature_Bladeforged")]
    eStore_Feature_Bladeforged = 204,

    [Description("eStore_Feature_Shadarkai")]
    eStore_Feature_Shadarkai = 205,

    [Description("eStore_Feature_PurpleDragonKnight")]
    eStore_Feature_PurpleDragonKnight = 206,

    [Description("eStore_Feature_Morninglord")]
    eStore_Feature_Morninglord = 207,

    /// <summary>
    /// The XP2_ members form one block from 208 to 218. Within it, for Base and Premium the
    /// Prepurchase member comes first, but Delta at 217 comes before Delta_Prepurchase at 218.
    /// </summary>
    [Description("XP2_CharacterSlot_Prepurchase_Standard")]
    XP2_CharacterSlot_Prepurchase_Standard = 208,

    [Description("XP2_CharacterSlot_Prepurchase_Premium")]
    XP2_CharacterSlot_Prepurchase_Premium = 209,

    [Description("XP2_CharacterSlot_Standard")]
    XP2_CharacterSlot_Standard = 210,

    [Description("XP2_CharacterSlot_Premium")]
    XP2_CharacterSlot_Premium = 211,

    [Description("XP2_Base_Prepurchase")]
    XP2_Base_Prepurchase = 212,

    [Description("XP2_Base")]
    XP2_Base = 213,

    [Description("XP2_Premium_Prepurchase")]
    XP2_Premium_Prepurchase = 214,

    [Description("XP2_Premium")]
    XP2_Premium = 215,

    [Description("XP2_Legendary_Upgrade")]
    XP2_Legendary_Upgrade = 216,

    [Description("XP2_Delta")]
    XP2_Delta = 217,

    [Description("XP2_Delta_Prepurchase")]
    XP2_Delta_Prepurchase = 218,

    [Description("eStore_Feature_HOH_Passport")]
    eStore_Feature_HOH_Passport = 219,

    [Description("SCBeta")]
    SCBeta = 220,

    [Description("eStore_Content_Thunderholme")]
    eStore_Content_Thunderholme = 221,

    /// <summary>
    /// SlotsUpgrade _7 and _8 land on 222 and 223, the third separate run for this series.
    /// </summary>
    [Description("eStore_Feature_AccountBank_SlotsUpgrade_7")]
    eStore_Feature_AccountBank_SlotsUpgrade_7 = 222,

    [Description("eStore_Feature_AccountBank_SlotsUpgrade_8")]
    eStore_Feature_AccountBank_SlotsUpgrade_8 = 223,

    /// <summary>
    /// SharedPlatUpgrade _11 through _14 take 224 to 227, which is 213 plus the suffix, whereas the
    /// first ten used 112 plus the suffix.
    /// </summary>
    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_11")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_11 = 224,

    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_12")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_12 = 225,

    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_13")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_13 = 226,

    [Description("eStore_Feature_AccountBank_SharedPlatUpgrade_14")]
    eStore_Feature_AccountBank_SharedPlatUpgrade_14 = 227,

    [Description("Community_Offer_SnowyOwlbear")]
    Community_Offer_SnowyOwlbear = 228,

    [Description("Community_Offer_YellowCube")]
    Community_Offer_YellowCube = 229,

    [Description("eStore_Content_Halls")]
    eStore_Content_Halls = 230,

    /// <summary>
    /// C# identifiers cannot begin with a digit, so the member name gains a leading underscore that
    /// its Description omits. ToString and Enum.Parse work with the underscored identifier, so only
    /// code that reads the Description sees the text without it.
    /// </summary>
    [Description("2014Starter")]
    _2014Starter = 231,

    [Description("eStore_Feature_SingletonBank_SlotsUp_1")]
    eStore_Feature_SingletonBank_SlotsUp_1 = 232,

    /// <summary>
    /// The value 233 has no member, so _2 starts at 234. From _2 to _8 the value is 232 plus the
    /// suffix, giving 240 for _8, while _1 above is 232.
    /// </summary>
    [Description("eStore_Feature_SingletonBank_SlotsUp_2")]
    eStore_Feature_SingletonBank_SlotsUp_2 = 234,

    [Description("eStore_Feature_SingletonBank_SlotsUp_3")]
    eStore_Feature_SingletonBank_SlotsUp_3 = 235,

    [Description("eStore_Feature_SingletonBank_SlotsUp_4")]
    eStore_Feature_SingletonBank_SlotsUp_4 = 236,

    [Description("eStore_Feature_SingletonBank_SlotsUp_5")]
    eStore_Feature_SingletonBank_SlotsUp_5 = 237,

    [Description("eStore_Feature_SingletonBank_SlotsUp_6")]
    eStore_Feature_SingletonBank_SlotsUp_6 = 238,

    [Description("eStore_Feature_SingletonBank_SlotsUp_7")]
    eStore_Feature_SingletonBank_SlotsUp_7 = 239,

    [Description("eStore_Feature_SingletonBank_SlotsUp_8")]
    eStore_Feature_SingletonBank_SlotsUp_8 = 240,

    [Description("eStore_Content_Classic_TOH")]
    eStore_Content_Classic_TOH = 241,

    [Description("eStore_PremEnhancementHarperAgent")]
    eStore_PremEnhancementHarperAgent = 242,

    [Description("eStore_Content_Classic_TOEE")]
    eStore_Content_Classic_TOEE = 243,

    [Description("eStore_Content_Xoriat2")]
    eStore_Content_Xoriat2 = 244,

    [Description("eStore_Content_Tyranny")]
    eStore_Content_Tyranny = 245,

    [Description("eStore_Content_Shav_Archon")]
    eStore_Content_Shav_Archon = 246,

    [Description("eStore_Feature_Warlock")]
    eStore_Feature_Warlock = 247,

    /// <summary>
    /// eS_AcctBank numbering starts at suffix 9, and the value is 239 plus the suffix. Suffix 9
    /// gives 248 and 40 gives 279, in one unbroken run of 32 members.
    /// </summary>
    [Description("eS_AcctBank9")]
    eS_AcctBank9 = 248,

    [Description("eS_AcctBank10")]
    eS_AcctBank10 = 249,

    [Description("eS_AcctBank11")]
    eS_AcctBank11 = 250,

    [Description("eS_AcctBank12")]
    eS_AcctBank12 = 251,

    [Description("eS_AcctBank13")]
    eS_AcctBank13 = 252,

    [Description("eS_AcctBank14")]
    eS_AcctBank14 = 253,

    [Description("eS_AcctBank15")]
    eS_AcctBank15 = 254,

    [Description("eS_AcctBank16")]
    eS_AcctBank16 = 255,

    /// <summary>
    /// From 256 onward values no longer fit in a byte, so a narrowing cast to byte turns 256 into
    /// 0. The uint base type holds all of them.
    /// </summary>
    [Description("eS_AcctBank17")]
    eS_AcctBank17 = 256,

    [Description("eS_AcctBank18")]
    eS_AcctBank18 = 257,

    [Description("eS_AcctBank19")]
    eS_AcctBank19 = 258,

    [Description("eS_AcctBank20")]
    eS_AcctBank20 = 259,

    [Description("eS_AcctBank21")]
    eS_AcctBank21 = 260,

    [Description("eS_AcctBank22")]
    eS_AcctBank22 = 261,

    [Description("eS_AcctBank23")]
    eS_AcctBank23 = 262,

    [Description("eS_AcctBank24")]
    eS_AcctBank24 = 263,

    [Description("eS_AcctBank25")]
    eS_AcctBank25 = 264,

    [Description("eS_AcctBank26")]
    eS_AcctBank26 = 265,

    [Description("eS_AcctBank27")]
    eS_AcctBank27 = 266,

    [Description("eS_AcctBank28")]
    eS_AcctBank28 = 267,

    [Description("eS_AcctBank29")]
    eS_AcctBank29 = 268,

    [Description("eS_AcctBank30")]
    eS_AcctBank30 = 269,

    [Description("eS_AcctBank31")]
    eS_AcctBank31 = 270,

    [Description("eS_AcctBank32")]
    eS_AcctBank32 = 271,

    [Description("eS_AcctBank33")]
    eS_AcctBank33 = 272,

    [Description("eS_AcctBank34")]
    eS_AcctBank34 = 273,

    [Description("eS_AcctBank35")]
    eS_AcctBank35 = 274,

    [Description("eS_AcctBank36")]
    eS_AcctBank36 = 275,

    [Description("eS_AcctBank37")]
    eS_AcctBank37 = 276,

    [Description("eS_AcctBank38")]
    eS_AcctBank38 = 277,

    [Description("eS_AcctBank39")]
    eS_AcctBank39 = 278,

    [Description("eS_AcctBank40")]
    eS_AcctBank40 = 279,

    /// <summary>
    /// At 280 this member directly follows the eS_AcctBank run.
    /// </summary>
    [Description("EnterLockedWorld")]
    EnterLockedWorld = 280,

    [Description("eStore_Content_Codex")]
    eStore_Content_Codex = 281,

    [Description("eStore_Content_FallFest")]
    eStore_Content_FallFest = 282,

    [Description("eStore_Feature_Gnome")]
    eStore_Feature_Gnome = 283,

    [Description("eStore_Feature_DeepGnome")]
    eStore_Feature_DeepGnome = 284,

    [Description("eStore_Content_Classic_Slave")]
    eStore_Content_Classic_Slave = 285,

    [Description("DDO_LIFETIME")]
    DDO_LIFETIME = 286,

    [Description("eStore_Content_Dragonborn_1")]
    eStore_Content_Dragonborn_1 = 287,

    [Description("eStore_Content_Dragonborn_2")]
    eStore_Content_Dragonborn_2 = 288,

    [Description("eStore_Content_Dragonborn_3")]
    eStore_Content_Dragonborn_3 = 289,

    [Description("eStore_Content_Stonelands")]
    eStore_Content_Stonelands = 290,

    [Description("eStore_Feature_Dragonborn")]
    eStore_Feature_Dragonborn = 291,

    [Description("SSGVIPTERMSACCEPT")]
    SSGVIPTERMSACCEPT = 292,

    [Description("VIP_REVIVAL")]
    VIP_REVIVAL = 293,

    [Description("eStore_Content_Ravenloft")]
    eStore_Content_Ravenloft = 294,

    [Description("eStore_Feature_HeadStart3")]
    eStore_Feature_HeadStart3 = 295,

    [Description("eStore_Content_Desire")]
    eStore_Content_Desire = 296,

    /// <summary>
    /// The value 297 has no member, so Aasimar at 298 follows Desire at 296 with a gap of two.
    /// </summary>
    [Description("eStore_Feature_Aasimar")]
    eStore_Feature_Aasimar = 298,

    [Description("eStore_PremEnhancementVistaniKnife")]
    eStore_PremEnhancementVistaniKnife = 299,

    [Description("eStore_Feature_AasimarScourge")]
    eStore_Feature_AasimarScourge = 300,

    /// <summary>
    /// Underdark at 301 to 303, Shadowfell at 304 to 306 and Ravenloft at 307 to 309 each list
    /// three tiers in rising value. The top-tier suffix differs: Shadowfell ends in Legendary and
    /// Ravenloft in Ultimate.
    /// </summary>
    [Description("eStore_Underdark_Base")]
    eStore_Underdark_Base = 301,

    [Description("eStore_Underdark_Standard")]
    eStore_Underdark_Standard = 302,

    [Description("eStore_Underdark_Collectors")]
    eStore_Underdark_Collectors = 303,

    [Description("eStore_Shadowfell_Standard")]
    eStore_Shadowfell_Standard = 304,

    [Description("eStore_Shadowfell_Collectors")]
    eStore_Shadowfell_Collectors = 305,

    [Description("eStore_Shadowfell_Legendary")]
    eStore_Shadowfell_Legendary = 306,

    [Description("eStore_Ravenloft_Standard")]
    eStore_Ravenloft_Standard = 307,

    [Description("eStore_Ravenloft_Collectors")]
    eStore_Ravenloft_Collectors = 308,

    [Description("eStore_Ravenloft_Ultimate")]
    eStore_Ravenloft_Ultimate = 309,

    [Description("eStore_Content_Plague")]
    eStore_Content_Plague = 310,

    [Description("eStore_Content_Plume")]
    eStore_Content_Plume = 311,

    [Description("eStore_Content_Sharn1")]
    eStore_Content_Sharn1 = 312,

    /// <summary>
    /// The four Anniversary test members use 313 to 316, with both Reward members declared before
    /// the two RewardGranted members.
    /// </summary>
    [Description("AnniversaryReward_TestReward1")]
    AnniversaryReward_TestReward1 = 313,

    [Description("AnniversaryReward_TestReward2")]
    AnniversaryReward_TestReward2 = 314,

    [Description("AnniversaryRewardGranted_Test1")]
    AnniversaryRewardGranted_Test1 = 315,

    [Description("AnniversaryRewardGranted_Test2")]
    AnniversaryRewardGranted_Test2 = 316,

    [Description("eStore_Content_Plume_Upgrade")]
    eStore_Content_Plume_Upgrade = 317,

    [Description("eStore_PremEnhancementFalconry")]
    eStore_PremEnhancementFalconry = 318,

    [Description("eStore_Feature_WElf")]
    eStore_Feature_WElf = 319,

    [Description("eStore_VIP_Seasonpass_2020")]
    eStore_VIP_Seasonpass_2020 = 320,

    [Description("eStore_DMsFavor_dailydice")]
    eStore_DMsFavor_dailydice = 321,

    [Description("eStore_VIP_2020_Dragonarmor")]
    eStore_VIP_2020_Dragonarmor = 322,

    [Description("eStore_VIP_Seasonpass_2020_OttosClaimed")]
    eStore_VIP_Seasonpass_2020_OttosClaimed = 323,

    /// <summary>
    /// Season 1 has three adjacent members at 324 to 326, and its two Cloak members come later at
    /// 335 and 336. Season sets differ in size, so no fixed count or offset per season can be
    /// assumed.
    /// </summary>
    [Description("Permadeath_Season_1_Reward_Level")]
    Permadeath_Season_1_Reward_Level = 324,

    [Description("Permadeath_Season_1_Reward_Favor")]
    Permadeath_Season_1_Reward_Favor = 325,

    [Description("Permadeath_Season_1_Reward_Remnants")]
    Permadeath_Season_1_Reward_Remnants = 326,

    [Description("eStore_Feature_Tiefling")]
    eStore_Feature_Tiefling = 327,

    [Description("eStore_Feature_TieflingScoundrel")]
    eStore_Feature_TieflingScoundrel = 328,

    [Description("eStore_PremEnhancementInquisitive")]
    eStore_PremEnhancementInquisitive = 329,

    [Description("eStore_Sharn_Standard")]
    eStore_Sharn_Standard = 330,

    [Description("eStore_Sharn_Collectors")]
    eStore_Sharn_Collectors = 331,

    [Description("eStore_Sharn_Ultimate")]
    eStore_Sharn_Ultimate = 332,

    [Description("eStore_Content_Soul")]
    eStore_Content_Soul = 333,

    [Description("eStore_Feature_Alchemist")]
    eStore_Feature_Alchemist = 334,

    [Description("Permadeath_Season_1_Reward_Cloak_1")]
    Permadeath_Season_1_Reward_Cloak_1 = 335,

    [Description("Permadeath_Season_1_Reward_Cloak_2")]
    Permadeath_Season_1_Reward_Cloak_2 = 336,

    [Description("eStore_Content_Classic_Keep")]
    eStore_Content_Classic_Keep = 337,

    [Description("eStore_Content_Classic_Keep_Upgrade")]
    eStore_Content_Classic_Keep_Upgrade = 338,

    [Description("eStore_f2p_anniversary10_bundle")]
    eStore_f2p_anniversary10_bundle = 339,

    [Description("eStore_f2p_anniversary10_bundle_claimed")]
    eStore_f2p_anniversary10_bundle_claimed = 340,

    [Description("eStore_f2p_anniversary10_bundle_claimed2")]
    eStore_f2p_anniversary10_bundle_claimed2 = 341,

    [Description("eStore_Content_Classic_Hag")]
    eStore_Content_Classic_Hag = 342,

    /// <summary>
    /// Season 2 uses five adjacent values, 343 to 347, in the order Level, Favor1, Favor2,
    /// Reaper10, Reaper20, and has no Access member.
    /// </summary>
    [Description("Permadeath_Season_2_Reward_Level")]
    Permadeath_Season_2_Reward_Level = 343,

    [Description("Permadeath_Season_2_Reward_Favor1")]
    Permadeath_Season_2_Reward_Favor1 = 344,

    [Description("Permadeath_Season_2_Reward_Favor2")]
    Permadeath_Season_2_Reward_Favor2 = 345,

    [Description("Permadeath_Season_2_Reward_Reaper10")]
    Permadeath_Season_2_Reward_Reaper10 = 346,

    [Description("Permadeath_Season_2_Reward_Reaper20")]
    Permadeath_Season_2_Reward_Reaper20 = 347,

    [Description("eStore_Content_Relic")]
    eStore_Content_Relic = 348,

    [Description("eStore_Content_Fey")]
    eStore_Content_Fey = 349,

    [Description("Content_FreeforAll_Storage")]
    Content_FreeforAll_Storage = 350,

    [Description("VIP_HappyBank")]
    VIP_HappyBank = 351,

    /// <summary>
    /// Season 3 repeats the Season 2 order and adds Access, giving six values from 352 to 357.
    /// </summary>
    [Description("Permadeath_Season_3_Reward_Level")]
    Permadeath_Season_3_Reward_Level = 352,

    [Description("Permadeath_Season_3_Reward_Favor1")]
    Permadeath_Season_3_Reward_Favor1 = 353,

    [Description("Permadeath_Season_3_Reward_Favor2")]
    Permadeath_Season_3_Reward_Favor2 = 354,

    [Description("Permadeath_Season_3_Reward_Reaper10")]
    Permadeath_Season_3_Reward_Reaper10 = 355,

    [Description("Permadeath_Season_3_Reward_Reaper20")]
    Permadeath_Season_3_Reward_Reaper20 = 356,

    [Description("Permadeath_Season_3_Access")]
    Permadeath_Season_3_Access = 357,

    /// <summary>
    /// Four Discount members fill 358 to 361. Two more Discount members appear at 476 and 477, so
    /// the family is split.
    /// </summary>
    [Description("Estore_Motu_Discount")]
    Estore_Motu_Discount = 358,

    [Description("Estore_Shadowfell_Discount")]
    Estore_Shadowfell_Discount = 359,

    [Description("Estore_Ravenloft_Discount")]
    Estore_Ravenloft_Discount = 360,

    [Description("Estore_Sharn_Discount")]
    Estore_Sharn_Discount = 361,

    [Description("eStore_PremEnhancementFeydark")]
    eStore_PremEnhancementFeydark = 362,

    [Description("eStore_Feature_Shifter")]
    eStore_Feature_Shifter = 363,

    [Description("eStore_Feature_ShifterIconic")]
    eStore_Feature_ShifterIconic = 364,

    /// <summary>
    /// Each of the three SharnSupplies members at 365 to 367 has a _Claimed partner exactly three
    /// above it: 365 pairs with 368, 366 with 369 and 367 with 370.
    /// </summary>
    [Description("DDOSharnSupplies")]
    DDOSharnSupplies = 365,

    [Description("DDOSharnSuppliesColl")]
    DDOSharnSuppliesColl = 366,

    [Description("DDOSharnSuppliesUlt")]
    DDOSharnSuppliesUlt = 367,

    [Description("DDOSharnSupplies_Claimed")]
    DDOSharnSupplies_Claimed = 368,

    [Description("DDOSharnSuppliesColl_Claimed")]
    DDOSharnSuppliesColl_Claimed = 369,

    [Description("DDOSharnSuppliesUlt_Claimed")]
    DDOSharnSuppliesUlt_Claimed = 370,

    /// <summary>
    /// Feywild has three tiers at 371 to 373 and, unlike the Saltmarsh-style families, no upgrade
    /// members next to them.
    /// </summary>
    [Description("eStore_Feywild_Standard")]
    eStore_Feywild_Standard = 371,

    [Description("eStore_Feywild_Collectors")]
    eStore_Feywild_Collectors = 372,

    [Description("eStore_Feywild_Ultimate")]
    eStore_Feywild_Ultimate = 373,

    /// <summary>
    /// Vol08 to Vol10 return to a two-digit suffix and take 374 to 376, so the volume runs use
    /// three different offsets in all.
    /// </summary>
    [Description("eStore_Feature_MonsterManualVol08")]
    eStore_Feature_MonsterManualVol08 = 374,

    [Description("eStore_Feature_MonsterManualVol09")]
    eStore_Feature_MonsterManualVol09 = 375,

    [Description("eStore_Feature_MonsterManualVol10")]
    eStore_Feature_MonsterManualVol10 = 376,

    [Description("eStore_Content_Classic_Salt")]
    eStore_Content_Classic_Salt = 377,

    /// <summary>
    /// Each _DM member sits 48 above its plain Sharn tier: Standard 330 pairs with 378, Collectors
    /// 331 with 379 and Ultimate 332 with 380.
    /// </summary>
    [Description("eStore_Sharn_Standard_DM")]
    eStore_Sharn_Standard_DM = 378,

    [Description("eStore_Sharn_Collectors_DM")]
    eStore_Sharn_Collectors_DM = 379,

    [Description("eStore_Sharn_Ultimate_DM")]
    eStore_Sharn_Ultimate_DM = 380,

    [Description("DDO_DBG_StarterPack")]
    DDO_DBG_StarterPack = 381,

    [Description("DDO_catchup_bundle")]
    DDO_catchup_bundle = 382,

    [Description("eStore_Content_Motu")]
    eStore_Content_Motu = 383,

    [Description("eStore_Content_Shadowfell")]
    eStore_Content_Shadowfell = 384,

    [Description("eStore_Content_Festival_Snowpeaks")]
    eStore_Content_Festival_Snowpeaks = 385,

    /// <summary>
    /// Like the next member, this name starts with a digit, so its identifier gains an underscore
    /// that the Description leaves out.
    /// </summary>
    [Description("15AnniversaryCloak")]
    _15AnniversaryCloak = 386,

    [Description("2021PlayersCouncil")]
    _2021PlayersCouncil = 387,

    /// <summary>
    /// Season 4 uses the six-member order of Season 3, at 388 to 393.
    /// </summary>
    [Description("Permadeath_Season_4_Reward_Level")]
    Permadeath_Season_4_Reward_Level = 388,

    [Description("Permadeath_Season_4_Reward_Favor1")]
    Permadeath_Season_4_Reward_Favor1 = 389,

    [Description("Permadeath_Season_4_Reward_Favor2")]
    Permadeath_Season_4_Reward_Favor2 = 390,

    [Description("Permadeath_Season_4_Reward_Reaper10")]
    Permadeath_Season_4_Reward_Reaper10 = 391,

    [Description("Permadeath_Season_4_Reward_Reaper20")]
    Permadeath_Season_4_Reward_Reaper20 = 392,

    [Description("Permadeath_Season_4_Access")]
    Permadeath_Season_4_Access = 393,

    [Description("eStore_PremEnhancementHorizonWalker")]
    eStore_PremEnhancementHorizonWalker = 394,

    /// <summary>
    /// Saltmarsh puts three tiers at 395 to 397 and then its upgrades in the order StoC, StoU, CtoU
    /// at 398 to 400. Morgrave, Myth and Lamordia later repeat this six-value layout.
    /// </summary>
    [Description("eStore_Saltmarsh_Standard")]
    eStore_Saltmarsh_Standard = 395,

    [Description("eStore_Saltmarsh_Collectors")]
    eStore_Saltmarsh_Collectors = 396,

    [Description("eStore_Saltmarsh_Ultimate")]
    eStore_Saltmarsh_Ultimate = 397,

    [Description("SaltmarshUpgrade_StoC")]
    SaltmarshUpgrade_StoC = 398,

    [Description("SaltmarshUpgrade_StoU")]
    SaltmarshUpgrade_StoU = 399,

    [Description("SaltmarshUpgrade_CtoU")]
    SaltmarshUpgrade_CtoU = 400,

    [Description("Saltmarsh_sentient_claimed")]
    Saltmarsh_sentient_claimed = 401,

    [Description("Saltmarsh_hire_bag_claimed")]
    Saltmarsh_hire_bag_claimed = 402,

    [Description("SaltmarshVIPTicket")]
    SaltmarshVIPTicket = 403,

    [Description("StreamerPreview")]
    StreamerPreview = 404,

    [Description("eStore_Content_Dread")]
    eStore_Content_Dread = 405,

    [Description("EDRevampCloak")]
    EDRevampCloak = 406,

    /// <summary>
    /// The five EDTome members are adjacent, from 407 to 411.
    /// </summary>
    [Description("EDTomeBase")]
    EDTomeBase = 407,

    [Description("EDTomeMotU")]
    EDTomeMotU = 408,

    [Description("EDTomeFeywild")]
    EDTomeFeywild = 409,

    [Description("EDTomeSaltmarsh")]
    EDTomeSaltmarsh = 410,

    [Description("EDTomeCatchup")]
    EDTomeCatchup = 411,

    /// <summary>
    /// Season 5 has only Level and Reaper10, at 412 and 413.
    /// </summary>
    [Description("Permadeath_Season_5_Reward_Level")]
    Permadeath_Season_5_Reward_Level = 412,

    [Description("Permadeath_Season_5_Reward_Reaper10")]
    Permadeath_Season_5_Reward_Reaper10 = 413,

    [Description("eStore_Content_Hunt")]
    eStore_Content_Hunt = 414,

    /// <summary>
    /// The ten U53 members fill 415 to 424 without gaps.
    /// </summary>
    [Description("U53_potion_monk_claimed")]
    U53_potion_monk_claimed = 415,

    [Description("U53_potion_druid_claimed")]
    U53_potion_druid_claimed = 416,

    [Description("U53_potion_halfelf_claimed")]
    U53_potion_halfelf_claimed = 417,

    [Description("U53_potion_halforc_claimed")]
    U53_potion_halforc_claimed = 418,

    [Description("U53_potion_dragonborn_claimed")]
    U53_potion_dragonborn_claimed = 419,

    [Description("U53_potion_drow_claimed")]
    U53_potion_drow_claimed = 420,

    [Description("U53_potion_woodelf_claimed")]
    U53_potion_woodelf_claimed = 421,

    [Description("U53_potion_gnome_claimed")]
    U53_potion_gnome_claimed = 422,

    [Description("U53_potion_tiefling_claimed")]
    U53_potion_tiefling_claimed = 423,

    [Description("U53_potion_warlock_claimed")]
    U53_potion_warlock_claimed = 424,

    [Description("DDO_DBG_StarterPack2")]
    DDO_DBG_StarterPack2 = 425,

    [Description("eStore_Feature_Tabaxi")]
    eStore_Feature_Tabaxi = 426,

    [Description("eStore_Feature_TabaxiIconic")]
    eStore_Feature_TabaxiIconic = 427,

    /// <summary>
    /// In the Dread family, Collectors and Ultimate come first at 428 and 429, so Dread tiers
    /// cannot be located by offset from Standard.
    /// </summary>
    [Description("eStore_Dread_Collectors")]
    eStore_Dread_Collectors = 428,

    [Description("eStore_Dread_Ultimate")]
    eStore_Dread_Ultimate = 429,

    [Description("DreadUpgrade_StoC")]
    DreadUpgrade_StoC = 430,

    [Description("DreadUpgrade_StoU")]
    DreadUpgrade_StoU = 431,

    [Description("DreadUpgrade_CtoU")]
    DreadUpgrade_CtoU = 432,

    [Description("Dread_Ottos_claimed")]
    Dread_Ottos_claimed = 433,

    /// <summary>
    /// Dread's Standard tier comes at 434, between the two Ottos members, rather than before
    /// Collectors.
    /// </summary>
    [Description("eStore_Dread_Standard")]
    eStore_Dread_Standard = 434,

    [Description("Dread_Ottos_Improved_claimed")]
    Dread_Ottos_Improved_claimed = 435,

    [Description("eStore_Content_Eyes")]
    eStore_Content_Eyes = 436,

    /// <summary>
    /// Season 6 repeats the six-member order at 437 to 442.
    /// </summary>
    [Description("Permadeath_Season_6_Reward_Level")]
    Permadeath_Season_6_Reward_Level = 437,

    [Description("Permadeath_Season_6_Reward_Favor1")]
    Permadeath_Season_6_Reward_Favor1 = 438,

    [Description("Permadeath_Season_6_Reward_Favor2")]
    Permadeath_Season_6_Reward_Favor2 = 439,

    [Description("Permadeath_Season_6_Reward_Reaper10")]
    Permadeath_Season_6_Reward_Reaper10 = 440,

    [Description("Permadeath_Season_6_Reward_Reaper20")]
    Permadeath_Season_6_Reward_Reaper20 = 441,

    [Description("Permadeath_Season_6_Access")]
    Permadeath_Season_6_Access = 442,

    [Description("eStore_Content_Morgrave")]
    eStore_Content_Morgrave = 443,

    /// <summary>
    /// Season 7 has three members, Level, Reaper10 and Access, at 444 to 446.
    /// </summary>
    [Description("Permadeath_Season_7_Reward_Level")]
    Permadeath_Season_7_Reward_Level = 444,

    [Description("Permadeath_Season_7_Reward_Reaper10")]
    Permadeath_Season_7_Reward_Reaper10 = 445,

    [Description("Permadeath_Season_7_Access")]
    Permadeath_Season_7_Access = 446,

    [Description("eStore_year_gold_rolls_2022")]
    eStore_year_gold_rolls_2022 = 447,

    [Description("eStore_PremEpicDestinyHoodedOne")]
    eStore_PremEpicDestinyHoodedOne = 448,

    [Description("eStore_PremEpicDestinyMachrotechnic")]
    eStore_PremEpicDestinyMachrotechnic = 449,

    [Description("eStore_PremEpicDestinyCursekeeper")]
    eStore_PremEpicDestinyCursekeeper = 450,

    /// <summary>
    /// Five VIP_Loyalty series of five members each follow in adjacent values. CharSlot is 450 plus
    /// the suffix, so _1 is 451 and _5 is 455.
    /// </summary>
    [Description("VIP_Loyalty_CharSlot_1")]
    VIP_Loyalty_CharSlot_1 = 451,

    [Description("VIP_Loyalty_CharSlot_2")]
    VIP_Loyalty_CharSlot_2 = 452,

    [Description("VIP_Loyalty_CharSlot_3")]
    VIP_Loyalty_CharSlot_3 = 453,

    [Description("VIP_Loyalty_CharSlot_4")]
    VIP_Loyalty_CharSlot_4 = 454,

    [Description("VIP_Loyalty_CharSlot_5")]
    VIP_Loyalty_CharSlot_5 = 455,

    /// <summary>
    /// AccountBank_Slots _1 to _5 are 455 plus the suffix, 456 to 460. _6 to _10 appear much later
    /// at 641 to 645.
    /// </summary>
    [Description("VIP_Loyalty_AccountBank_Slots_1")]
    VIP_Loyalty_AccountBank_Slots_1 = 456,

    [Description("VIP_Loyalty_AccountBank_Slots_2")]
    VIP_Loyalty_AccountBank_Slots_2 = 457,

    [Description("VIP_Loyalty_AccountBank_Slots_3")]
    VIP_Loyalty_AccountBank_Slots_3 = 458,

    [Description("VIP_Loyalty_AccountBank_Slots_4")]
    VIP_Loyalty_AccountBank_Slots_4 = 459,

    [Description("VIP_Loyalty_AccountBank_Slots_5")]
    VIP_Loyalty_AccountBank_Slots_5 = 460,

    /// <summary>
    /// ReducedItemWear is 460 plus the suffix, 461 to 465.
    /// </summary>
    [Description("VIP_Loyalty_ReducedItemWear_1")]
    VIP_Loyalty_ReducedItemWear_1 = 461,

    [Description("VIP_Loyalty_ReducedItemWear_2")]
    VIP_Loyalty_ReducedItemWear_2 = 462,

    [Description("VIP_Loyalty_ReducedItemWear_3")]
    VIP_Loyalty_ReducedItemWear_3 = 463,

    [Description("VIP_Loyalty_ReducedItemWear_4")]
    VIP_Loyalty_ReducedItemWear_4 = 464,

    [Description("VIP_Loyalty_ReducedItemWear_5")]
    VIP_Loyalty_ReducedItemWear_5 = 465,

    /// <summary>
    /// BonusCraftingXP is 465 plus the suffix, 466 to 470.
    /// </summary>
    [Description("VIP_Loyalty_BonusCraftingXP_1")]
    VIP_Loyalty_BonusCraftingXP_1 = 466,

    [Description("VIP_Loyalty_BonusCraftingXP_2")]
    VIP_Loyalty_BonusCraftingXP_2 = 467,

    [Description("VIP_Loyalty_BonusCraftingXP_3")]
    VIP_Loyalty_BonusCraftingXP_3 = 468,

    [Description("VIP_Loyalty_BonusCraftingXP_4")]
    VIP_Loyalty_BonusCraftingXP_4 = 469,

    [Description("VIP_Loyalty_BonusCraftingXP_5")]
    VIP_Loyalty_BonusCraftingXP_5 = 470,

    /// <summary>
    /// ReturningAmmunitionChance is 470 plus the suffix, 471 to 475, which closes this block of
    /// VIP_Loyalty series.
    /// </summary>
    [Description("VIP_Loyalty_ReturningAmmunitionChance_1")]
    VIP_Loyalty_ReturningAmmunitionChance_1 = 471,

    [Description("VIP_Loyalty_ReturningAmmunitionChance_2")]
    VIP_Loyalty_ReturningAmmunitionChance_2 = 472,

    [Description("VIP_Loyalty_ReturningAmmunitionChance_3")]
    VIP_Loyalty_ReturningAmmunitionChance_3 = 473,

    [Description("VIP_Loyalty_ReturningAmmunitionChance_4")]
    VIP_Loyalty_ReturningAmmunitionChance_4 = 474,

    [Description("VIP_Loyalty_ReturningAmmunitionChance_5")]
    VIP_Loyalty_ReturningAmmunitionChance_5 = 475,

    /// <summary>
    /// These two Discount members continue the family begun at 358 to 361.
    /// </summary>
    [Description("Estore_Saltmarsh_Discount")]
    Estore_Saltmarsh_Discount = 476,

    [Description("Estore_Feywild_Discount")]
    Estore_Feywild_Discount = 477,

    /// <summary>
    /// Morgrave follows the Saltmarsh layout, with tiers at 478 to 480 and the StoC, StoU, CtoU
    /// upgrades at 481 to 483.
    /// </summary>
    [Description("eStore_Morgrave_Standard")]
    eStore_Morgrave_Standard = 478,

    [Description("eStore_Morgrave_Collectors")]
    eStore_Morgrave_Collectors = 479,

    [Description("eStore_Morgrave_Ultimate")]
    eStore_Morgrave_Ultimate = 480,

    [Description("MorgraveUpgrade_StoC")]
    MorgraveUpgrade_StoC = 481,

    [Description("MorgraveUpgrade_StoU")]
    MorgraveUpgrade_StoU = 482,

    [Description("MorgraveUpgrade_CtoU")]
    MorgraveUpgrade_CtoU = 483,

    /// <summary>
    /// Season 8 lays out the six members of Season 3 at 484 to 489. It then adds Favor3 at 490,
    /// after Access rather than next to Favor2.
    /// </summary>
    [Description("Permadeath_Season_8_Reward_Level")]
    Permadeath_Season_8_Reward_Level = 484,

    [Description("Permadeath_Season_8_Reward_Favor1")]
    Permadeath_Season_8_Reward_Favor1 = 485,

    [Description("Permadeath_Season_8_Reward_Favor2")]
    Permadeath_Season_8_Reward_Favor2 = 486,

    [Description("Permadeath_Season_8_Reward_Reaper10")]
    Permadeath_Season_8_Reward_Reaper10 = 487,

    [Description("Permadeath_Season_8_Reward_Reaper20")]
    Permadeath_Season_8_Reward_Reaper20 = 488,

    [Description("Permadeath_Season_8_Access")]
    Permadeath_Season_8_Access = 489,

    [Description("Permadeath_Season_8_Reward_Favor3")]
    Permadeath_Season_8_Reward_Favor3 = 490,

    /// <summary>
    /// Supporterpack_Underdark puts its three tiers at 491 to 493, and each _redeemed member sits
    /// three above its tier, so Standard 491 pairs with 494 and Superior 493 with 496.
    /// </summary>
    [Description("Supporterpack_Underdark_Standard")]
    Supporterpack_Underdark_Standard = 491,

    [Description("Supporterpack_Underdark_Greater")]
    Supporterpack_Underdark_Greater = 492,

    [Description("Supporterpack_Underdark_Superior")]
    Supporterpack_Underdark_Superior = 493,

    [Description("Supporterpack_Underdark_Standard_redeemed")]
    Supporterpack_Underdark_Standard_redeemed = 494,

    [Description("Supporterpack_Underdark_Greater_redeemed")]
    Supporterpack_Underdark_Greater_redeemed = 495,

    [Description("Supporterpack_Underdark_Superior_redeemed")]
    Supporterpack_Underdark_Superior_redeemed = 496,

    /// <summary>
    /// The Morgrave storage member at 497 stands apart from the Morgrave run at 478 to 483.
    /// </summary>
    [Description("Estore_Morgrave_Storage_Redeemed")]
    Estore_Morgrave_Storage_Redeemed = 497,

    [Description("eStore_Content_Rat")]
    eStore_Content_Rat = 498,

    [Description("eStore_Content_Sim")]
    eStore_Content_Sim = 499,

    [Description("eStore_Content_Mindflayer")]
    eStore_Content_Mindflayer = 500,

    /// <summary>
    /// Mechanized has tiers at 501 to 503 but only a Greater redeemed member at 504. Its
    /// Storage_Redeemed member comes at 507, after two Season 9 members.
    /// </summary>
    [Description("Supporterpack_Mechanized_Standard")]
    Supporterpack_Mechanized_Standard = 501,

    [Description("Supporterpack_Mechanized_Greater")]
    Supporterpack_Mechanized_Greater = 502,

    [Description("Supporterpack_Mechanized_Superior")]
    Supporterpack_Mechanized_Superior = 503,

    [Description("Supporterpack_Mechanized_Greater_Redeemed")]
    Supporterpack_Mechanized_Greater_Redeemed = 504,

    /// <summary>
    /// Season 9 has only Level and Reaper10, at 505 and 506.
    /// </summary>
    [Description("Permadeath_Season_9_Reward_Level")]
    Permadeath_Season_9_Reward_Level = 505,

    [Description("Permadeath_Season_9_Reward_Reaper10")]
    Permadeath_Season_9_Reward_Reaper10 = 506,

    [Description("Supporterpack_Mechanized_Storage_Redeemed")]
    Supporterpack_Mechanized_Storage_Redeemed = 507,

    [Description("eStore_Content_Myth")]
    eStore_Content_Myth = 508,

    /// <summary>
    /// NamedLootChance is 508 plus the suffix, 509 to 513, declared apart from the VIP_Loyalty
    /// block at 451 to 475.
    /// </summary>
    [Description("VIP_Loyalty_NamedLootChance_1")]
    VIP_Loyalty_NamedLootChance_1 = 509,

    [Description("VIP_Loyalty_NamedLootChance_2")]
    VIP_Loyalty_NamedLootChance_2 = 510,

    [Description("VIP_Loyalty_NamedLootChance_3")]
    VIP_Loyalty_NamedLootChance_3 = 511,

    [Description("VIP_Loyalty_NamedLootChance_4")]
    VIP_Loyalty_NamedLootChance_4 = 512,

    [Description("VIP_Loyalty_NamedLootChance_5")]
    VIP_Loyalty_NamedLootChance_5 = 513,

    [Description("eStore_Feature_Dragonlord")]
    eStore_Feature_Dragonlord = 514,

    /// <summary>
    /// These YOTD_ claimed flags run without gaps from 515 to 527. Other YOTD members appear at
    /// 534, 535, 564, 565 and 567.
    /// </summary>
    [Description("YOTD_Dragonlord_claimed")]
    YOTD_Dragonlord_claimed = 515,

    [Description("YOTD_Content_Sim_claimed")]
    YOTD_Content_Sim_claimed = 516,

    [Description("YOTD_Xpack_Cache_claimed")]
    YOTD_Xpack_Cache_claimed = 517,

    [Description("YOTD_Green_Dragon_Mount_claimed")]
    YOTD_Green_Dragon_Mount_claimed = 518,

    [Description("YOTD_Dragon_Hatchling_claimed")]
    YOTD_Dragon_Hatchling_claimed = 519,

    [Description("YOTD_Blue_Wings_claimed")]
    YOTD_Blue_Wings_claimed = 520,

    [Description("YOTD_Draconic_Raider_Box_claimed")]
    YOTD_Draconic_Raider_Box_claimed = 521,

    [Description("YOTD_Prismatic_Outfit_claimed")]
    YOTD_Prismatic_Outfit_claimed = 522,

    [Description("YOTD_Horde_of_Discovery_Box_claimed")]
    YOTD_Horde_of_Discovery_Box_claimed = 523,

    [Description("YOTD_Dragon_Lair_Box_claimed")]
    YOTD_Dragon_Lair_Box_claimed = 524,

    [Description("YOTD_Dragon_Footprints_claimed")]
    YOTD_Dragon_Footprints_claimed = 525,

    [Description("YOTD_Dragon_Cult_Outfit_claimed")]
    YOTD_Dragon_Cult_Outfit_claimed = 526,

    [Description("YOTD_Dragon_Disciple_claimed")]
    YOTD_Dragon_Disciple_claimed = 527,

    /// <summary>
    /// Myth repeats the Saltmarsh layout at 528 to 533.
    /// </summary>
    [Description("eStore_Myth_Standard")]
    eStore_Myth_Standard = 528,

    [Description("eStore_Myth_Collectors")]
    eStore_Myth_Collectors = 529,

    [Description("eStore_Myth_Ultimate")]
    eStore_Myth_Ultimate = 530,

    [Description("MythUpgrade_StoC")]
    MythUpgrade_StoC = 531,

    [Description("MythUpgrade_StoU")]
    MythUpgrade_StoU = 532,

    [Description("MythUpgrade_CtoU")]
    MythUpgrade_CtoU = 533,

    /// <summary>
    /// The can_claim member at 534 pairs with the claimed member at 535. The Horde_Box pair at 564
    /// and 565 uses the same two-step layout.
    /// </summary>
    [Description("YOTD_Elixir_can_claim")]
    YOTD_Elixir_can_claim = 534,

    [Description("YOTD_Elixir_claimed")]
    YOTD_Elixir_claimed = 535,

    /// <summary>
    /// A digit-leading name again, so the identifier carries an underscore that the Description
    /// omits.
    /// </summary>
    [Description("2024PlayersCouncil")]
    _2024PlayersCouncil = 536,

    /// <summary>
    /// From Astral onward most Supporterpack families order Greater, Superior, Storage_Redeemed and
    /// then Standard, so here Standard has the highest of the four values: 537, 538, 539, 540.
    /// Crystalline and WhiteLion later put Standard first.
    /// </summary>
    [Description("Supporterpack_Astral_Greater")]
    Supporterpack_Astral_Greater = 537,

    [Description("Supporterpack_Astral_Superior")]
    Supporterpack_Astral_Superior = 538,

    [Description("Supporterpack_Astral_Storage_Redeemed")]
    Supporterpack_Astral_Storage_Redeemed = 539,

    [Description("Supporterpack_Astral_Standard")]
    Supporterpack_Astral_Standard = 540,

    [Description("eStore_Feature_Eladrin")]
    eStore_Feature_Eladrin = 541,

    [Description("eStore_Feature_EladrinIconic")]
    eStore_Feature_EladrinIconic = 542,

    [Description("eStore_Feature_Chaosmancer")]
    eStore_Feature_Chaosmancer = 543,

    [Description("eStore_Feature_Wildmage")]
    eStore_Feature_Wildmage = 544,

    /// <summary>
    /// The Myth storage and bag members at 545 and 546 are declared apart from the Myth run at 528
    /// to 533.
    /// </summary>
    [Description("eStore_Myth_Storage_Redeemed")]
    eStore_Myth_Storage_Redeemed = 545,

    [Description("eStore_Myth_Bag_Redeemed")]
    eStore_Myth_Bag_Redeemed = 546,

    [Description("VIP_Loyalty_U68p1_SorrySentientXP")]
    VIP_Loyalty_U68p1_SorrySentientXP = 547,

    /// <summary>
    /// Lantern Season 1 Reward members are 547 plus the suffix, 548 to 552. Its PermaDeath_Reward
    /// members are 552 plus the suffix, 553 to 557.
    /// </summary>
    [Description("Lantern_Event_Season_1_Reward_1")]
    Lantern_Event_Season_1_Reward_1 = 548,

    [Description("Lantern_Event_Season_1_Reward_2")]
    Lantern_Event_Season_1_Reward_2 = 549,

    [Description("Lantern_Event_Season_1_Reward_3")]
    Lantern_Event_Season_1_Reward_3 = 550,

    [Description("Lantern_Event_Season_1_Reward_4")]
    Lantern_Event_Season_1_Reward_4 = 551,

    [Description("Lantern_Event_Season_1_Reward_5")]
    Lantern_Event_Season_1_Reward_5 = 552,

    [Description("Lantern_Event_Season_1_PermaDeath_Reward_1")]
    Lantern_Event_Season_1_PermaDeath_Reward_1 = 553,

    [Description("Lantern_Event_Season_1_PermaDeath_Reward_2")]
    Lantern_Event_Season_1_PermaDeath_Reward_2 = 554,

    [Description("Lantern_Event_Season_1_PermaDeath_Reward_3")]
    Lantern_Event_Season_1_PermaDeath_Reward_3 = 555,

    [Description("Lantern_Event_Season_1_PermaDeath_Reward_4")]
    Lantern_Event_Season_1_PermaDeath_Reward_4 = 556,

    [Description("Lantern_Event_Season_1_PermaDeath_Reward_5")]
    Lantern_Event_Season_1_PermaDeath_Reward_5 = 557,

    [Description("VIP_Loyalty_Cosmetic_Stormtrail")]
    VIP_Loyalty_Cosmetic_Stormtrail = 558,

    [Description("VIP_Loyalty_Mount_StormCloud")]
    VIP_Loyalty_Mount_StormCloud = 559,

    /// <summary>
    /// Necro follows the Astral order, with Standard last at 563.
    /// </summary>
    [Description("Supporterpack_Necro_Greater")]
    Supporterpack_Necro_Greater = 560,

    [Description("Supporterpack_Necro_Superior")]
    Supporterpack_Necro_Superior = 561,

    [Description("Supporterpack_Necro_Storage_Redeemed")]
    Supporterpack_Necro_Storage_Redeemed = 562,

    [Description("Supporterpack_Necro_Standard")]
    Supporterpack_Necro_Standard = 563,

    /// <summary>
    /// This can-claim and claimed pair takes 564 and 565.
    /// </summary>
    [Description("YOTD_Horde_Box_Can_Claim")]
    YOTD_Horde_Box_Can_Claim = 564,

    [Description("YOTD_Horde_Box_Claimed")]
    YOTD_Horde_Box_Claimed = 565,

    [Description("eStore_Content_Ravenloft2")]
    eStore_Content_Ravenloft2 = 566,

    [Description("YOTD_Lair_Box_claimed")]
    YOTD_Lair_Box_claimed = 567,

    /// <summary>
    /// The Mix1 members are not adjacent: Fish is 568, Sewer 569, fr 572 and Bundle 577.
    /// </summary>
    [Description("eStore_Content_Mix1_Fish")]
    eStore_Content_Mix1_Fish = 568,

    [Description("eStore_Content_Mix1_Sewer")]
    eStore_Content_Mix1_Sewer = 569,

    [Description("eStore_Feature_DragonDisciple")]
    eStore_Feature_DragonDisciple = 570,

    [Description("eStore_Bundle_Eladrin_Wild_Chaos")]
    eStore_Bundle_Eladrin_Wild_Chaos = 571,

    [Description("eStore_Content_Mix1_fr")]
    eStore_Content_Mix1_fr = 572,

    /// <summary>
    /// Soth follows the Astral order at 573 to 576, with Standard last.
    /// </summary>
    [Description("Supporterpack_Soth_Greater")]
    Supporterpack_Soth_Greater = 573,

    [Description("Supporterpack_Soth_Superior")]
    Supporterpack_Soth_Superior = 574,

    [Description("Supporterpack_Soth_Storage_Redeemed")]
    Supporterpack_Soth_Storage_Redeemed = 575,

    [Description("Supporterpack_Soth_Standard")]
    Supporterpack_Soth_Standard = 576,

    [Description("eStore_Content_Mix1_Bundle")]
    eStore_Content_Mix1_Bundle = 577,

    /// <summary>
    /// Lamordia repeats the Saltmarsh layout at 578 to 583.
    /// </summary>
    [Description("eStore_Lamordia_Standard")]
    eStore_Lamordia_Standard = 578,

    [Description("eStore_Lamordia_Collectors")]
    eStore_Lamordia_Collectors = 579,

    [Description("eStore_Lamordia_Ultimate")]
    eStore_Lamordia_Ultimate = 580,

    [Description("LamordiaUpgrade_StoC")]
    LamordiaUpgrade_StoC = 581,

    [Description("LamordiaUpgrade_StoU")]
    LamordiaUpgrade_StoU = 582,

    [Description("LamordiaUpgrade_CtoU")]
    LamordiaUpgrade_CtoU = 583,

    [Description("eStore_Feature_Dhampir")]
    eStore_Feature_Dhampir = 584,

    [Description("eStore_Feature_DhampirIconic")]
    eStore_Feature_DhampirIconic = 585,

    [Description("VIP_Loyalty_DragonArmor_Red")]
    VIP_Loyalty_DragonArmor_Red = 586,

    [Description("VIP_Loyalty_Mount_GroundDragon_Red")]
    VIP_Loyalty_Mount_GroundDragon_Red = 587,

    /// <summary>
    /// The three Lamordia redeemed members at 588 to 590 are declared apart from the Lamordia run.
    /// </summary>
    [Description("eStore_Lamordia_Storage_Redeemed")]
    eStore_Lamordia_Storage_Redeemed = 588,

    [Description("eStore_Lamordia_Collectors_Potion_Redeemed")]
    eStore_Lamordia_Collectors_Potion_Redeemed = 589,

    [Description("eStore_Lamordia_Ultimate_Potion_Redeemed")]
    eStore_Lamordia_Ultimate_Potion_Redeemed = 590,

    [Description("Happy_Account_Bank_Slots_100")]
    Happy_Account_Bank_Slots_100 = 591,

    /// <summary>
    /// Volcanic follows the Astral order at 592 to 595, with Standard last.
    /// </summary>
    [Description("Supporterpack_Volcanic_Greater")]
    Supporterpack_Volcanic_Greater = 592,

    [Description("Supporterpack_Volcanic_Superior")]
    Supporterpack_Volcanic_Superior = 593,

    [Description("Supporterpack_Volcanic_Storage_Redeemed")]
    Supporterpack_Volcanic_Storage_Redeemed = 594,

    [Description("Supporterpack_Volcanic_Standard")]
    Supporterpack_Volcanic_Standard = 595,

    [Description("eStore_Content_Dragon")]
    eStore_Content_Dragon = 596,

    /// <summary>
    /// Fey_Hunt rewards use the Lantern layout. Reward is 596 plus the suffix (597 to 601), and
    /// PermaDeath_Reward is 601 plus the suffix (602 to 606).
    /// </summary>
    [Description("Fey_Hunt_Music_Event_Season_1_Reward_1")]
    Fey_Hunt_Music_Event_Season_1_Reward_1 = 597,

    [Description("Fey_Hunt_Music_Event_Season_1_Reward_2")]
    Fey_Hunt_Music_Event_Season_1_Reward_2 = 598,

    [Description("Fey_Hunt_Music_Event_Season_1_Reward_3")]
    Fey_Hunt_Music_Event_Season_1_Reward_3 = 599,

    [Description("Fey_Hunt_Music_Event_Season_1_Reward_4")]
    Fey_Hunt_Music_Event_Season_1_Reward_4 = 600,

    [Description("Fey_Hunt_Music_Event_Season_1_Reward_5")]
    Fey_Hunt_Music_Event_Season_1_Reward_5 = 601,

    [Description("Fey_Hunt_Music_Event_Season_1_PermaDeath_Reward_1")]
    Fey_Hunt_Music_Event_Season_1_PermaDeath_Reward_1 = 602,

    [Description("Fey_Hunt_Music_Event_Season_1_PermaDeath_Reward_2")]
    Fey_Hunt_Music_Event_Season_1_PermaDeath_Reward_2 = 603,

    [Description("Fey_Hunt_Music_Event_Season_1_PermaDeath_Reward_3")]
    Fey_Hunt_Music_Event_Season_1_PermaDeath_Reward_3 = 604,

    [Description("Fey_Hunt_Music_Event_Season_1_PermaDeath_Reward_4")]
    Fey_Hunt_Music_Event_Season_1_PermaDeath_Reward_4 = 605,

    [Description("Fey_Hunt_Music_Event_Season_1_PermaDeath_Reward_5")]
    Fey_Hunt_Music_Event_Season_1_PermaDeath_Reward_5 = 606,

    /// <summary>
    /// The Ravenloft Teleport and four Re_ members fill 607 to 611. Demo later has its own Teleport
    /// at 640.
    /// </summary>
    [Description("eStore_Ravenloft_Teleport")]
    eStore_Ravenloft_Teleport = 607,

    [Description("eStore_Ravenloft_Re_Complete")]
    eStore_Ravenloft_Re_Complete = 608,

    [Description("eStore_Ravenloft_Re_Utility")]
    eStore_Ravenloft_Re_Utility = 609,

    [Description("eStore_Ravenloft_Re_Aristocrat")]
    eStore_Ravenloft_Re_Aristocrat = 610,

    [Description("eStore_Ravenloft_Re_Hunter")]
    eStore_Ravenloft_Re_Hunter = 611,

    /// <summary>
    /// Barbarian follows the Astral order at 612 to 615, with Standard last.
    /// </summary>
    [Description("Supporterpack_Barbarian_Greater")]
    Supporterpack_Barbarian_Greater = 612,

    [Description("Supporterpack_Barbarian_Superior")]
    Supporterpack_Barbarian_Superior = 613,

    [Description("Supporterpack_Barbarian_Storage_Redeemed")]
    Supporterpack_Barbarian_Storage_Redeemed = 614,

    [Description("Supporterpack_Barbarian_Standard")]
    Supporterpack_Barbarian_Standard = 615,

    [Description("eStore_Content_Demon")]
    eStore_Content_Demon = 616,

    /// <summary>
    /// Raven_Ninja uses the same order at 617 to 620 and is separated from Barbarian by Demon at
    /// 616.
    /// </summary>
    [Description("Supporterpack_Raven_Ninja_Greater")]
    Supporterpack_Raven_Ninja_Greater = 617,

    [Description("Supporterpack_Raven_Ninja_Superior")]
    Supporterpack_Raven_Ninja_Superior = 618,

    [Description("Supporterpack_Raven_Ninja_Storage_Redeemed")]
    Supporterpack_Raven_Ninja_Storage_Redeemed = 619,

    [Description("Supporterpack_Raven_Ninja_Standard")]
    Supporterpack_Raven_Ninja_Standard = 620,

    [Description("eStore_Feature_ArcaneTrickster")]
    eStore_Feature_ArcaneTrickster = 621,

    /// <summary>
    /// Both this member and the next start with a digit, so each identifier carries an underscore
    /// that its Description omits.
    /// </summary>
    [Description("20AnniversaryCloakGift")]
    _20AnniversaryCloakGift = 622,

    [Description("20AnniversaryTokenGift")]
    _20AnniversaryTokenGift = 623,

    [Description("eStore_Content_Demonlords")]
    eStore_Content_Demonlords = 624,

    [Description("eStore_Feature_Duergar")]
    eStore_Feature_Duergar = 625,

    /// <summary>
    /// At 626 this is the last value before the next declaration.
    /// </summary>
    [Description("eStore_Feature_DuergarIconic")]
    eStore_Feature_DuergarIconic = 626,

    // Skipped 627-633.
    [Description("eStore_Demo_Standard")]
    eStore_Demo_Standard = 634,

    /// <summary>
    /// Demo lists its tiers in Standard, Collectors, Ultimate order at 634 to 636.
    /// </summary>
    [Description("eStore_Demo_Collectors")]
    eStore_Demo_Collectors = 635,

    [Description("eStore_Demo_Ultimate")]
    eStore_Demo_Ultimate = 636,

    /// <summary>
    /// Demo puts CtoU at 638 before StoU at 639, the reverse of the Saltmarsh, Morgrave, Myth and
    /// Lamordia runs, so an upgrade's offset from StoC differs by family.
    /// </summary>
    [Description("DemoUpgrade_StoC")]
    DemoUpgrade_StoC = 637,

    [Description("DemoUpgrade_CtoU")]
    DemoUpgrade_CtoU = 638,

    [Description("DemoUpgrade_StoU")]
    DemoUpgrade_StoU = 639,

    /// <summary>
    /// Demo Teleport takes 640, directly after the Demo upgrades.
    /// </summary>
    [Description("eStore_Demo_Teleport")]
    eStore_Demo_Teleport = 640,

    /// <summary>
    /// AccountBank_Slots _6 to _10 take 641 to 645, which is 635 plus the suffix. Since _1 to _5
    /// used 455 plus the suffix, the series needs two offsets.
    /// </summary>
    [Description("VIP_Loyalty_AccountBank_Slots_6")]
    VIP_Loyalty_AccountBank_Slots_6 = 641,

    [Description("VIP_Loyalty_AccountBank_Slots_7")]
    VIP_Loyalty_AccountBank_Slots_7 = 642,

    [Description("VIP_Loyalty_AccountBank_Slots_8")]
    VIP_Loyalty_AccountBank_Slots_8 = 643,

    [Description("VIP_Loyalty_AccountBank_Slots_9")]
    VIP_Loyalty_AccountBank_Slots_9 = 644,

    [Description("VIP_Loyalty_AccountBank_Slots_10")]
    VIP_Loyalty_AccountBank_Slots_10 = 645,

    [Description("VIP_Loyalty_Cosmetic_Pajamas")]
    VIP_Loyalty_Cosmetic_Pajamas = 646,

    [Description("VIP_Loyalty_Mount_Bed_Xoriat")]
    VIP_Loyalty_Mount_Bed_Xoriat = 647,

    /// <summary>
    /// The Demo storage and hireling-bag members at 648 and 649 stand apart from the Demo run at
    /// 634 to 640.
    /// </summary>
    [Description("eStore_Demo_Storage_Redeemed")]
    eStore_Demo_Storage_Redeemed = 648,

    [Description("eStore_Demo_Hireling_Bag_Redeemed")]
    eStore_Demo_Hireling_Bag_Redeemed = 649,

    /// <summary>
    /// Crystalline puts Standard first, so its order is Standard 650, Greater 651, Superior 652,
    /// Storage_Redeemed 653.
    /// </summary>
    [Description("Supporterpack_Crystalline_Standard")]
    Supporterpack_Crystalline_Standard = 650,

    [Description("Supporterpack_Crystalline_Greater")]
    Supporterpack_Crystalline_Greater = 651,

    [Description("Supporterpack_Crystalline_Superior")]
    Supporterpack_Crystalline_Superior = 652,

    [Description("Supporterpack_Crystalline_Storage_Redeemed")]
    Supporterpack_Crystalline_Storage_Redeemed = 653,

    /// <summary>
    /// WhiteLion uses the Crystalline order at 654 to 657.
    /// </summary>
    [Description("Supporterpack_WhiteLion_Standard")]
    Supporterpack_WhiteLion_Standard = 654,

    [Description("Supporterpack_WhiteLion_Greater")]
    Supporterpack_WhiteLion_Greater = 655,

    [Description("Supporterpack_WhiteLion_Superior")]
    Supporterpack_WhiteLion_Superior = 656,

    [Description("Supporterpack_WhiteLion_Storage_Redeemed")]
    Supporterpack_WhiteLion_Storage_Redeemed = 657,

    [Description("Happy_Char_Slot_Account_Bank_2026")]
    Happy_Char_Slot_Account_Bank_2026 = 658,

    /// <summary>
    /// Lantern Season 2 Reward is 658 plus the suffix (659 to 663), and PermaDeath_Reward is 663
    /// plus the suffix (664 to 668). Each season's ten members are adjacent.
    /// </summary>
    [Description("Lantern_Event_Season_2_Reward_1")]
    Lantern_Event_Season_2_Reward_1 = 659,

    [Description("Lantern_Event_Season_2_Reward_2")]
    Lantern_Event_Season_2_Reward_2 = 660,

    [Description("Lantern_Event_Season_2_Reward_3")]
    Lantern_Event_Season_2_Reward_3 = 661,

    [Description("Lantern_Event_Season_2_Reward_4")]
    Lantern_Event_Season_2_Reward_4 = 662,

    [Description("Lantern_Event_Season_2_Reward_5")]
    Lantern_Event_Season_2_Reward_5 = 663,

    [Description("Lantern_Event_Season_2_PermaDeath_Reward_1")]
    Lantern_Event_Season_2_PermaDeath_Reward_1 = 664,

    [Description("Lantern_Event_Season_2_PermaDeath_Reward_2")]
    Lantern_Event_Season_2_PermaDeath_Reward_2 = 665,

    [Description("Lantern_Event_Season_2_PermaDeath_Reward_3")]
    Lantern_Event_Season_2_PermaDeath_Reward_3 = 666,

    [Description("Lantern_Event_Season_2_PermaDeath_Reward_4")]
    Lantern_Event_Season_2_PermaDeath_Reward_4 = 667,

    [Description("Lantern_Event_Season_2_PermaDeath_Reward_5")]
    Lantern_Event_Season_2_PermaDeath_Reward_5 = 668,

    /// <summary>
    /// At 669 this is the highest value in the type, so Enum.GetValues lists it last. The unused
    /// numbers 68, 182 to 195, 233, 297 and 627 to 633 all lie below it.
    /// </summary>
    [Description("eStore_Content_Detect")]
    eStore_Content_Detect = 669,
}
