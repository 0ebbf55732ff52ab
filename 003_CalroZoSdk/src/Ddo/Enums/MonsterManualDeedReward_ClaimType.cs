/*
 * Defines a fixed set of named uint constants for reward claim types. Each member carries a
 * DescriptionAttribute with its text form, and the type carries an EnumSource attribute with a
 * single number. Every member's value is written out, values rise in declaration order from 0 to
 * 461 with gaps, and no two members share a value. Each description matches its member name
 * character for character, except where the text begins with a digit. There the name gains a
 * leading underscore, because a C# identifier cannot start with a digit. The type holds no state
 * and needs no call order; callers move between number, member and text with standard Enum and
 * reflection calls.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums {
  /// <summary>
  /// EnumSource is given one uint constant and nothing else. Reflection over this type returns that
  /// number, so changing it changes what any reader of the attribute sees, while the member values
  /// below stay as they are.
  /// </summary>
  [EnumSource(587203256u)]
  public enum MonsterManualDeedReward_ClaimType : uint {
    /// <summary>
    /// Zero is the default for any enum, so an unset field,
    /// default(MonsterManualDeedReward_ClaimType) or a freshly allocated array element reads as
    /// Undef. Code can therefore treat Undef as "no claim type given". Giving another member the
    /// value 0 would make that test ambiguous.
    /// </summary>
    [Description("Undef")]
    Undef = 0,
    /// <summary>
    /// The three PreOrder members take 1, 2 and 3 in a row. Their descriptions equal their names,
    /// so a lookup by name and a lookup by description give the same member here.
    /// </summary>
    [Description("MOTUPreOrderBundle")]
    MOTUPreOrderBundle = 1,
    [Description("MOTUPreOrderBase")]
    MOTUPreOrderBase = 2,
    [Description("MOTUPreOrderCollectors")]
    MOTUPreOrderCollectors = 3,
    /// <summary>
    /// Digits after the first character are legal in an identifier, so this member keeps its text
    /// unchanged and needs no underscore. Only text that starts with a digit is altered further
    /// down.
    /// </summary>
    [Description("PAX2012")]
    PAX2012 = 4,
    /// <summary>
    /// The name and description are both all upper case. Matching by text is case sensitive unless
    /// the caller asks otherwise, so "StoneOfXp" would not match under an ordinal comparison.
    /// </summary>
    [Description("STONEOFXP")]
    STONEOFXP = 5,
    [Description("DrowPack")]
    DrowPack = 6,
    [Description("MeleePack")]
    MeleePack = 7,
    [Description("HealerPack")]
    HealerPack = 8,
    [Description("ChampionPack")]
    ChampionPack = 9,
    /// <summary>
    /// The numbering does not group members by the kind of reward their names suggest. Value 10
    /// sits between several pack members, and pet, experience and currency members are interleaved
    /// further on. Testing a value for a kind by range ("between 14 and 48") would pick up
    /// unrelated members, so a kind check has to list members or read the name.
    /// </summary>
    [Description("MOTUBetaXPStoneGiveAway")]
    MOTUBetaXPStoneGiveAway = 10,
    [Description("MOTUBase")]
    MOTUBase = 11,
    [Description("DruidPack")]
    DruidPack = 12,
    [Description("MOTUStandard")]
    MOTUStandard = 13,
    /// <summary>
    /// The first pet member is 14, the next two are 15 and 16, then 18, and later 44, 53, 54, 176,
    /// 180, 258, 261, 306, 307 and 347. A test such as "value &gt;= 14 &amp;&amp; value &lt;= 18"
    /// would also catch ViralPet at 17.
    /// </summary>
    [Description("MM_Reward_Pet_EarthElemental")]
    MM_Reward_Pet_EarthElemental = 14,
    [Description("MM_Reward_Pet_RustMonster")]
    MM_Reward_Pet_RustMonster = 15,
    [Description("MM_Reward_Pet_Bat")]
    MM_Reward_Pet_Bat = 16,
    [Description("ViralPet")]
    ViralPet = 17,
    [Description("MM_Reward_Pet_Spider")]
    MM_Reward_Pet_Spider = 18,
    /// <summary>
    /// The Lootboost_Medium members from 19 to 48 are not contiguous. Lesser_01 members at 22, 30,
    /// 31 and 38 and a pet at 44 sit among them, so ranges over this span mix both families.
    /// </summary>
    [Description("MM_Reward_XP_Lootboost_Medium_troglodyte")]
    MM_Reward_XP_Lootboost_Medium_troglodyte = 19,
    [Description("MM_Reward_XP_Lootboost_Medium_hobgoblin")]
    MM_Reward_XP_Lootboost_Medium_hobgoblin = 20,
    [Description("MM_Reward_XP_Lootboost_Medium_troll")]
    MM_Reward_XP_Lootboost_Medium_troll = 21,
    /// <summary>
    /// The Lesser_01 variant appears only for four of the creatures that also have a
    /// Lootboost_Medium member. The two families are separate values even where the creature part
    /// of the name matches, for example spider at 22 and 23.
    /// </summary>
    [Description("MM_Reward_XP_Lesser_01_spider")]
    MM_Reward_XP_Lesser_01_spider = 22,
    [Description("MM_Reward_XP_Lootboost_Medium_spider")]
    MM_Reward_XP_Lootboost_Medium_spider = 23,
    [Description("MM_Reward_XP_Lootboost_Medium_bugbear")]
    MM_Reward_XP_Lootboost_Medium_bugbear = 24,
    [Description("MM_Reward_XP_Lootboost_Medium_zombie")]
    MM_Reward_XP_Lootboost_Medium_zombie = 25,
    [Description("MM_Reward_XP_Lootboost_Medium_kobold")]
    MM_Reward_XP_Lootboost_Medium_kobold = 26,
    [Description("MM_Reward_XP_Lootboost_Medium_earthelemental")]
    MM_Reward_XP_Lootboost_Medium_earthelemental = 27,
    [Description("MM_Reward_XP_Lootboost_Medium_sahuagin")]
    MM_Reward_XP_Lootboost_Medium_sahuagin = 28,
    [Description("MM_Reward_XP_Lootboost_Medium_human")]
    MM_Reward_XP_Lootboost_Medium_human = 29,
    [Description("MM_Reward_XP_Lesser_01_earthelemental")]
    MM_Reward_XP_Lesser_01_earthelemental = 30,
    [Description("MM_Reward_XP_Lesser_01_rustmonster")]
    MM_Reward_XP_Lesser_01_rustmonster = 31,
    [Description("MM_Reward_XP_Lootboost_Medium_bat")]
    MM_Reward_XP_Lootboost_Medium_bat = 32,
    [Description("MM_Reward_XP_Lootboost_Medium_scorpion")]
    MM_Reward_XP_Lootboost_Medium_scorpion = 33,
    [Description("MM_Reward_XP_Lootboost_Medium_rustmonster")]
    MM_Reward_XP_Lootboost_Medium_rustmonster = 34,
    [Description("MM_Reward_XP_Lootboost_Medium_halfling")]
    MM_Reward_XP_Lootboost_Medium_halfling = 35,
    [Description("MM_Reward_XP_Lootboost_Medium_rat")]
    MM_Reward_XP_Lootboost_Medium_rat = 36,
    [Description("MM_Reward_XP_Lootboost_Medium_skeleton")]
    MM_Reward_XP_Lootboost_Medium_skeleton = 37,
    [Description("MM_Reward_XP_Lesser_01_bat")]
    MM_Reward_XP_Lesser_01_bat = 38,
    [Description("MM_Reward_XP_Lootboost_Medium_ooze")]
    MM_Reward_XP_Lootboost_Medium_ooze = 39,
    [Description("MM_Reward_XP_Lootboost_Medium_minotaur")]
    MM_Reward_XP_Lootboost_Medium_minotaur = 40,
    [Description("MM_Reward_XP_Lootboost_Medium_warforged")]
    MM_Reward_XP_Lootboost_Medium_warforged = 41,
    [Description("MM_Reward_XP_Lootboost_Medium_elf")]
    MM_Reward_XP_Lootboost_Medium_elf = 42,
    [Description("MM_Reward_XP_Lootboost_Medium_wolf")]
    MM_Reward_XP_Lootboost_Medium_wolf = 43,
    /// <summary>
    /// Value 44 is a pet placed among experience members. This is another reason value order cannot
    /// stand in for reward kind.
    /// </summary>
    [Description("MM_Reward_Pet_Wraith")]
    MM_Reward_Pet_Wraith = 44,
    [Description("MM_Reward_XP_Lootboost_Medium_ghoul")]
    MM_Reward_XP_Lootboost_Medium_ghoul = 45,
    [Description("MM_Reward_XP_Lootboost_Medium_gargoyle")]
    MM_Reward_XP_Lootboost_Medium_gargoyle = 46,
    [Description("MM_Reward_XP_Lootboost_Medium_mephit")]
    MM_Reward_XP_Lootboost_Medium_mephit = 47,
    /// <summary>
    /// This is the last member before a gap: no member has 49, 50 or 51. Casting one of those
    /// numbers to this enum still compiles and runs. Enum.IsDefined returns false, ToString yields
    /// the bare digits, and a DescriptionAttribute lookup finds no field for it.
    /// </summary>
    [Description("MM_Reward_XP_Lootboost_Medium_wraith")]
    MM_Reward_XP_Lootboost_Medium_wraith = 48,
    /// <summary>
    /// Numbering resumes at 52 after the gap. Any value read from outside should be checked with
    /// Enum.IsDefined before a description is fetched, because the gaps make the cast succeed
    /// without a named member.
    /// </summary>
    [Description("SteamPack_01")]
    SteamPack_01 = 52,
    [Description("MM_Reward_Pet_Beholder")]
    MM_Reward_Pet_Beholder = 53,
    [Description("MM_Reward_Pet_FireElemental")]
    MM_Reward_Pet_FireElemental = 54,
    /// <summary>
    /// The description starts with a digit, so the member name is prefixed with an underscore.
    /// Enum.GetName and ToString return the underscored form, while the description keeps the
    /// original text. Code that compares incoming text against member names will miss this member
    /// unless it compares against the description.
    /// </summary>
    [Description("2013_Birthday_Gift")]
    _2013_Birthday_Gift = 55,
    /// <summary>
    /// The first AstralShard run covers 56 to 75 but does not follow its letter suffixes. 3_J is
    /// 56, 1_A to 1_G are 57 to 63, 3_A is 64 and 1_H is 65, after which the 1 and 3 members
    /// alternate. The letter suffix cannot be turned into a value by arithmetic, so only the
    /// explicit constants are authoritative.
    /// </summary>
    [Description("MM_Reward_Currency_AstralShard_3_J")]
    MM_Reward_Currency_AstralShard_3_J = 56,
    [Description("MM_Reward_Currency_AstralShard_1_A")]
    MM_Reward_Currency_AstralShard_1_A = 57,
    [Description("MM_Reward_Currency_AstralShard_1_B")]
    MM_Reward_Currency_AstralShard_1_B = 58,
    [Description("MM_Reward_Currency_AstralShard_1_C")]
    MM_Reward_Currency_AstralShard_1_C = 59,
    [Description("MM_Reward_Currency_AstralShard_1_D")]
    MM_Reward_Currency_AstralShard_1_D = 60,
    [Description("MM_Reward_Currency_AstralShard_1_E")]
    MM_Reward_Currency_AstralShard_1_E = 61,
    [Description("MM_Reward_Currency_AstralShard_1_F")]
    MM_Reward_Currency_AstralShard_1_F = 62,
    [Description("MM_Reward_Currency_AstralShard_1_G")]
    MM_Reward_Currency_AstralShard_1_G = 63,
    /// <summary>
    /// The number after Currency_AstralShard is part of the identity: 1_A is 57 and 3_A is 64. Two
    /// members can share the letter suffix while holding different values, so lookups must use the
    /// full name.
    /// </summary>
    [Description("MM_Reward_Currency_AstralShard_3_A")]
    MM_Reward_Currency_AstralShard_3_A = 64,
    [Description("MM_Reward_Currency_AstralShard_1_H")]
    MM_Reward_Currency_AstralShard_1_H = 65,
    [Description("MM_Reward_Currency_AstralShard_3_B")]
    MM_Reward_Currency_AstralShard_3_B = 66,
    [Description("MM_Reward_Currency_AstralShard_1_I")]
    MM_Reward_Currency_AstralShard_1_I = 67,
    [Description("MM_Reward_Currency_AstralShard_3_C")]
    MM_Reward_Currency_AstralShard_3_C = 68,
    [Description("MM_Reward_Currency_AstralShard_1_J")]
    MM_Reward_Currency_AstralShard_1_J = 69,
    [Description("MM_Reward_Currency_AstralShard_3_D")]
    MM_Reward_Currency_AstralShard_3_D = 70,
    [Description("MM_Reward_Currency_AstralShard_3_E")]
    MM_Reward_Currency_AstralShard_3_E = 71,
    [Description("MM_Reward_Currency_AstralShard_3_F")]
    MM_Reward_Currency_AstralShard_3_F = 72,
    [Description("MM_Reward_Currency_AstralShard_3_G")]
    MM_Reward_Currency_AstralShard_3_G = 73,
    [Description("MM_Reward_Currency_AstralShard_3_H")]
    MM_Reward_Currency_AstralShard_3_H = 74,
    [Description("MM_Reward_Currency_AstralShard_3_I")]
    MM_Reward_Currency_AstralShard_3_I = 75,
    /// <summary>
    /// The XP2 members hold the consecutive values 76 to 86. Their descriptions equal their names,
    /// including the trailing 2 on Bladeforged_Premium2, which is an ordinary identifier character.
    /// </summary>
    [Description("XP2_Upgrade")]
    XP2_Upgrade = 76,
    [Description("XP2_Preorder_Standard")]
    XP2_Preorder_Standard = 77,
    [Description("XP2_Preorder_Premium")]
    XP2_Preorder_Premium = 78,
    [Description("XP2_Premium")]
    XP2_Premium = 79,
    [Description("XP2_Standard")]
    XP2_Standard = 80,
    [Description("XP2_Delta_Prepurchase")]
    XP2_Delta_Prepurchase = 81,
    [Description("XP2_Delta")]
    XP2_Delta = 82,
    [Description("XP2_Bladeforged_Standard")]
    XP2_Bladeforged_Standard = 83,
    [Description("XP2_Bladeforged_Premium")]
    XP2_Bladeforged_Premium = 84,
    [Description("XP2_Bladeforged_Premium2")]
    XP2_Bladeforged_Premium2 = 85,
    [Description("XP2_Shadarkai_Premium")]
    XP2_Shadarkai_Premium = 86,
    /// <summary>
    /// Values 87 and 88 share a name prefix with no other member. Their descriptions equal their
    /// names.
    /// </summary>
    [Description("Community_Offer_SnowyOwlbear")]
    Community_Offer_SnowyOwlbear = 87,
    [Description("Community_Offer_YellowCube")]
    Community_Offer_YellowCube = 88,
    [Description("Free_LesserReincarnation_Token")]
    Free_LesserReincarnation_Token = 89,
    [Description("VIP_FreeEpicReincarnation_Event")]
    VIP_FreeEpicReincarnation_Event = 90,
    /// <summary>
    /// Both members at 91 and 92 begin with a digit in their descriptions and therefore carry a
    /// leading underscore in the name. Name-based and description-based lookups give different
    /// strings for them.
    /// </summary>
    [Description("2014_Birthday_Gift")]
    _2014_Birthday_Gift = 91,
    [Description("2014_Starter_Bundle")]
    _2014_Starter_Bundle = 92,
    /// <summary>
    /// DDOPreview and DDOPreviewEmployee are separate adjacent values, 93 and 94. Matching by
    /// prefix or StartsWith on the name would treat the first as covering both.
    /// </summary>
    [Description("DDOPreview")]
    DDOPreview = 93,
    [Description("DDOPreviewEmployee")]
    DDOPreviewEmployee = 94,
    /// <summary>
    /// A second AstralShard run starts at 95 with two-letter suffixes and reuses suffixes across
    /// both counts. 3_BI is 95 but 1_BI is 108, and 1_Q is 98 but 3_Q is 115. Every pairing of
    /// count and suffix is its own value.
    /// </summary>
    [Description("MM_Reward_Currency_AstralShard_3_BI")]
    MM_Reward_Currency_AstralShard_3_BI = 95,
    [Description("MM_Reward_Currency_AstralShard_1_BF")]
    MM_Reward_Currency_AstralShard_1_BF = 96,
    [Description("MM_Reward_Currency_AstralShard_1_AN")]
    MM_Reward_Currency_AstralShard_1_AN = 97,
    [Description("MM_Reward_Currency_AstralShard_1_Q")]
    MM_Reward_Currency_AstralShard_1_Q = 98,
    /// <summary>
    /// The order is irregular even inside this run. 3_BJ is 99, 3_K is 100 and 1_BG is 101, so
    /// sorting by value does not sort by suffix and sorting by name does not sort by value.
    /// </summary>
    [Description("MM_Reward_Currency_AstralShard_3_BJ")]
    MM_Reward_Currency_AstralShard_3_BJ = 99,
    [Description("MM_Reward_Currency_AstralShard_3_K")]
    MM_Reward_Currency_AstralShard_3_K = 100,
    [Description("MM_Reward_Currency_AstralShard_1_BG")]
    MM_Reward_Currency_AstralShard_1_BG = 101,
    [Description("MM_Reward_Currency_AstralShard_1_AO")]
    MM_Reward_Currency_AstralShard_1_AO = 102,
    [Description("MM_Reward_Currency_AstralShard_1_R")]
    MM_Reward_Currency_AstralShard_1_R = 103,
    [Description("MM_Reward_Currency_AstralShard_3_L")]
    MM_Reward_Currency_AstralShard_3_L = 104,
    [Description("MM_Reward_Currency_AstralShard_1_BH")]
    MM_Reward_Currency_AstralShard_1_BH = 105,
    [Description("MM_Reward_Currency_AstralShard_1_S")]
    MM_Reward_Currency_AstralShard_1_S = 106,
    [Description("MM_Reward_Currency_AstralShard_3_M")]
    MM_Reward_Currency_AstralShard_3_M = 107,
    [Description("MM_Reward_Currency_AstralShard_1_BI")]
    MM_Reward_Currency_AstralShard_1_BI = 108,
    [Description("MM_Reward_Currency_AstralShard_1_T")]
    MM_Reward_Currency_AstralShard_1_T = 109,
    [Description("MM_Reward_Currency_AstralShard_3_N")]
    MM_Reward_Currency_AstralShard_3_N = 110,
    [Description("MM_Reward_Currency_AstralShard_1_BJ")]
    MM_Reward_Currency_AstralShard_1_BJ = 111,
    [Description("MM_Reward_Currency_AstralShard_3_O")]
    MM_Reward_Currency_AstralShard_3_O = 112,
    [Description("MM_Reward_Currency_AstralShard_3_P")]
    MM_Reward_Currency_AstralShard_3_P = 113,
    /// <summary>
    /// Suffixes AA and following appear for the 3 count from 114 onward, interleaved with
    /// single-letter 3 members. For example, 3_P is 113, 3_AA is 114 and 3_Q is 115.
    /// </summary>
    [Description("MM_Reward_Currency_AstralShard_3_AA")]
    MM_Reward_Currency_AstralShard_3_AA = 114,
    [Description("MM_Reward_Currency_AstralShard_3_Q")]
    MM_Reward_Currency_AstralShard_3_Q = 115,
    [Description("MM_Reward_Currency_AstralShard_3_AB")]
    MM_Reward_Currency_AstralShard_3_AB = 116,
    [Description("MM_Reward_Currency_AstralShard_3_R")]
    MM_Reward_Currency_AstralShard_3_R = 117,
    [Description("MM_Reward_Currency_AstralShard_3_AC")]
    MM_Reward_Currency_AstralShard_3_AC = 118,
    [Description("MM_Reward_Currency_AstralShard_3_S")]
    MM_Reward_Currency_AstralShard_3_S = 119,
    [Description("MM_Reward_Currency_AstralShard_3_AD")]
    MM_Reward_Currency_AstralShard_3_AD = 120,
    [Description("MM_Reward_Currency_AstralShard_3_T")]
    MM_Reward_Currency_AstralShard_3_T = 121,
    [Description("MM_Reward_Currency_AstralShard_1_AA")]
    MM_Reward_Currency_AstralShard_1_AA = 122,
    [Description("MM_Reward_Currency_AstralShard_3_AE")]
    MM_Reward_Currency_AstralShard_3_AE = 123,
    [Description("MM_Reward_Currency_AstralShard_1_AB")]
    MM_Reward_Currency_AstralShard_1_AB = 124,
    [Description("MM_Reward_Currency_AstralShard_3_AF")]
    MM_Reward_Currency_AstralShard_3_AF = 125,
    [Description("MM_Reward_Currency_AstralShard_1_AC")]
    MM_Reward_Currency_AstralShard_1_AC = 126,
    [Description("MM_Reward_Currency_AstralShard_3_AG")]
    MM_Reward_Currency_AstralShard_3_AG = 127,
    [Description("MM_Reward_Currency_AstralShard_1_AD")]
    MM_Reward_Currency_AstralShard_1_AD = 128,
    /// <summary>
    /// In this stretch the 3 members with AP to AT and BA to BH suffixes alternate with others in
    /// groups of three. 3_AP is 129, 3_AH is 130 and 1_AE is 131, so neighbouring values rarely
    /// share a suffix pattern.
    /// </summary>
    [Description("MM_Reward_Currency_AstralShard_3_AP")]
    MM_Reward_Currency_AstralShard_3_AP = 129,
    [Description("MM_Reward_Currency_AstralShard_3_AH")]
    MM_Reward_Currency_AstralShard_3_AH = 130,
    [Description("MM_Reward_Currency_AstralShard_1_AE")]
    MM_Reward_Currency_AstralShard_1_AE = 131,
    [Description("MM_Reward_Currency_AstralShard_3_BA")]
    MM_Reward_Currency_AstralShard_3_BA = 132,
    [Description("MM_Reward_Currency_AstralShard_3_AQ")]
    MM_Reward_Currency_AstralShard_3_AQ = 133,
    [Description("MM_Reward_Currency_AstralShard_3_AI")]
    MM_Reward_Currency_AstralShard_3_AI = 134,
    [Description("MM_Reward_Currency_AstralShard_1_AF")]
    MM_Reward_Currency_AstralShard_1_AF = 135,
    [Description("MM_Reward_Currency_AstralShard_3_BB")]
    MM_Reward_Currency_AstralShard_3_BB = 136,
    [Description("MM_Reward_Currency_AstralShard_3_AR")]
    MM_Reward_Currency_AstralShard_3_AR = 137,
    [Description("MM_Reward_Currency_AstralShard_3_AJ")]
    MM_Reward_Currency_AstralShard_3_AJ = 138,
    [Description("MM_Reward_Currency_AstralShard_1_AG")]
    MM_Reward_Currency_AstralShard_1_AG = 139,
    [Description("MM_Reward_Currency_AstralShard_3_BC")]
    MM_Reward_Currency_AstralShard_3_BC = 140,
    [Description("MM_Reward_Currency_AstralShard_3_AS")]
    MM_Reward_Currency_AstralShard_3_AS = 141,
    [Description("MM_Reward_Currency_AstralShard_3_AK")]
    MM_Reward_Currency_AstralShard_3_AK = 142,
    [Description("MM_Reward_Currency_AstralShard_1_AP")]
    MM_Reward_Currency_AstralShard_1_AP = 143,
    [Description("MM_Reward_Currency_AstralShard_1_AH")]
    MM_Reward_Currency_AstralShard_1_AH = 144,
    [Description("MM_Reward_Currency_AstralShard_1_K")]
    MM_Reward_Currency_AstralShard_1_K = 145,
    [Description("MM_Reward_Currency_AstralShard_3_BD")]
    MM_Reward_Currency_AstralShard_3_BD = 146,
    [Description("MM_Reward_Currency_AstralShard_3_AT")]
    MM_Reward_Currency_AstralShard_3_AT = 147,
    [Description("MM_Reward_Currency_AstralShard_3_AL")]
    MM_Reward_Currency_AstralShard_3_AL = 148,
    [Description("MM_Reward_Currency_AstralShard_1_BA")]
    MM_Reward_Currency_AstralShard_1_BA = 149,
    [Description("MM_Reward_Currency_AstralShard_1_AQ")]
    MM_Reward_Currency_AstralShard_1_AQ = 150,
    [Description("MM_Reward_Currency_AstralShard_1_AI")]
    MM_Reward_Currency_AstralShard_1_AI = 151,
    [Description("MM_Reward_Currency_AstralShard_1_L")]
    MM_Reward_Currency_AstralShard_1_L = 152,
    [Description("MM_Reward_Currency_AstralShard_3_BE")]
    MM_Reward_Currency_AstralShard_3_BE = 153,
    [Description("MM_Reward_Currency_AstralShard_3_AM")]
    MM_Reward_Currency_AstralShard_3_AM = 154,
    [Description("MM_Reward_Currency_AstralShard_1_BB")]
    MM_Reward_Currency_AstralShard_1_BB = 155,
    [Description("MM_Reward_Currency_AstralShard_1_AR")]
    MM_Reward_Currency_AstralShard_1_AR = 156,
    [Description("MM_Reward_Currency_AstralShard_1_AJ")]
    MM_Reward_Currency_AstralShard_1_AJ = 157,
    [Description("MM_Reward_Currency_AstralShard_1_M")]
    MM_Reward_Currency_AstralShard_1_M = 158,
    [Description("MM_Reward_Currency_AstralShard_3_BF")]
    MM_Reward_Currency_AstralShard_3_BF = 159,
    [Description("MM_Reward_Currency_AstralShard_3_AN")]
    MM_Reward_Currency_AstralShard_3_AN = 160,
    [Description("MM_Reward_Currency_AstralShard_1_BC")]
    MM_Reward_Currency_AstralShard_1_BC = 161,
    [Description("MM_Reward_Currency_AstralShard_1_AS")]
    MM_Reward_Currency_AstralShard_1_AS = 162,
    [Description("MM_Reward_Currency_AstralShard_1_AK")]
    MM_Reward_Currency_AstralShard_1_AK = 163,
    [Description("MM_Reward_Currency_AstralShard_1_N")]
    MM_Reward_Currency_AstralShard_1_N = 164,
    [Description("MM_Reward_Currency_AstralShard_3_BG")]
    MM_Reward_Currency_AstralShard_3_BG = 165,
    [Description("MM_Reward_Currency_AstralShard_3_AO")]
    MM_Reward_Currency_AstralShard_3_AO = 166,
    [Description("MM_Reward_Currency_AstralShard_1_BD")]
    MM_Reward_Currency_AstralShard_1_BD = 167,
    [Description("MM_Reward_Currency_AstralShard_1_AT")]
    MM_Reward_Currency_AstralShard_1_AT = 168,
    [Description("MM_Reward_Currency_AstralShard_1_AL")]
    MM_Reward_Currency_AstralShard_1_AL = 169,
    [Description("MM_Reward_Currency_AstralShard_1_O")]
    MM_Reward_Currency_AstralShard_1_O = 170,
    [Description("MM_Reward_Currency_AstralShard_3_BH")]
    MM_Reward_Currency_AstralShard_3_BH = 171,
    [Description("MM_Reward_Currency_AstralShard_1_BE")]
    MM_Reward_Currency_AstralShard_1_BE = 172,
    [Description("MM_Reward_Currency_AstralShard_1_AM")]
    MM_Reward_Currency_AstralShard_1_AM = 173,
    /// <summary>
    /// 174 is the highest AstralShard value. The currency run ends here and the next member is
    /// unrelated to it.
    /// </summary>
    [Description("MM_Reward_Currency_AstralShard_1_P")]
    MM_Reward_Currency_AstralShard_1_P = 174,
    /// <summary>
    /// The description equals the name exactly, digits included. The member holds 175, directly
    /// after the last AstralShard value.
    /// </summary>
    [Description("Monk6_LR20")]
    Monk6_LR20 = 175,
    /// <summary>
    /// AirElemental is 176 and WaterElemental is 180. Nothing is defined for 177 to 179, so casts
    /// of those numbers give unnamed values.
    /// </summary>
    [Description("MM_Reward_Pet_AirElemental")]
    MM_Reward_Pet_AirElemental = 176,
    /// <summary>
    /// After 180 the next defined value is 198, leaving 181 to 197 without members. Iterating
    /// Enum.GetValues visits only the named members, so the gap never appears in that list.
    /// </summary>
    [Description("MM_Reward_Pet_WaterElemental")]
    MM_Reward_Pet_WaterElemental = 180,
    /// <summary>
    /// The Remnants run from 198 to 257 mirrors the AstralShard layout. Counts 1 and 3 interleave,
    /// and a suffix such as P can belong to both: 1_P is 222 and 3_P is 232.
    /// </summary>
    [Description("MM_Reward_Currency_Remnants_1_A")]
    MM_Reward_Currency_Remnants_1_A = 198,
    [Description("MM_Reward_Currency_Remnants_1_B")]
    MM_Reward_Currency_Remnants_1_B = 199,
    [Description("MM_Reward_Currency_Remnants_1_C")]
    MM_Reward_Currency_Remnants_1_C = 200,
    [Description("MM_Reward_Currency_Remnants_1_D")]
    MM_Reward_Currency_Remnants_1_D = 201,
    [Description("MM_Reward_Currency_Remnants_3_A")]
    MM_Reward_Currency_Remnants_3_A = 202,
    [Description("MM_Reward_Currency_Remnants_1_E")]
    MM_Reward_Currency_Remnants_1_E = 203,
    [Description("MM_Reward_Currency_Remnants_3_B")]
    MM_Reward_Currency_Remnants_3_B = 204,
    [Description("MM_Reward_Currency_Remnants_1_F")]
    MM_Reward_Currency_Remnants_1_F = 205,
    [Description("MM_Reward_Currency_Remnants_3_C")]
    MM_Reward_Currency_Remnants_3_C = 206,
    [Description("MM_Reward_Currency_Remnants_1_G")]
    MM_Reward_Currency_Remnants_1_G = 207,
    [Description("MM_Reward_Currency_Remnants_3_D")]
    MM_Reward_Currency_Remnants_3_D = 208,
    [Description("MM_Reward_Currency_Remnants_1_H")]
    MM_Reward_Currency_Remnants_1_H = 209,
    [Description("MM_Reward_Currency_Remnants_3_E")]
    MM_Reward_Currency_Remnants_3_E = 210,
    [Description("MM_Reward_Currency_Remnants_1_I")]
    MM_Reward_Currency_Remnants_1_I = 211,
    [Description("MM_Reward_Currency_Remnants_3_F")]
    MM_Reward_Currency_Remnants_3_F = 212,
    [Description("MM_Reward_Currency_Remnants_1_J")]
    MM_Reward_Currency_Remnants_1_J = 213,
    [Description("MM_Reward_Currency_Remnants_3_G")]
    MM_Reward_Currency_Remnants_3_G = 214,
    [Description("MM_Reward_Currency_Remnants_3_H")]
    MM_Reward_Currency_Remnants_3_H = 215,
    [Description("MM_Reward_Currency_Remnants_3_I")]
    MM_Reward_Currency_Remnants_3_I = 216,
    [Description("MM_Reward_Currency_Remnants_3_J")]
    MM_Reward_Currency_Remnants_3_J = 217,
    /// <summary>
    /// The 3_AA to 3_AD members take 218 to 221 in a row. After that the 1 and 3 members alternate
    /// again, so a contiguous block here does not mean the rest of the run is contiguous.
    /// </summary>
    [Description("MM_Reward_Currency_Remnants_3_AA")]
    MM_Reward_Currency_Remnants_3_AA = 218,
    [Description("MM_Reward_Currency_Remnants_3_AB")]
    MM_Reward_Currency_Remnants_3_AB = 219,
    [Description("MM_Reward_Currency_Remnants_3_AC")]
    MM_Reward_Currency_Remnants_3_AC = 220,
    [Description("MM_Reward_Currency_Remnants_3_AD")]
    MM_Reward_Currency_Remnants_3_AD = 221,
    [Description("MM_Reward_Currency_Remnants_1_P")]
    MM_Reward_Currency_Remnants_1_P = 222,
    [Description("MM_Reward_Currency_Remnants_3_AE")]
    MM_Reward_Currency_Remnants_3_AE = 223,
    [Description("MM_Reward_Currency_Remnants_1_Q")]
    MM_Reward_Currency_Remnants_1_Q = 224,
    [Description("MM_Reward_Currency_Remnants_3_AF")]
    MM_Reward_Currency_Remnants_3_AF = 225,
    [Description("MM_Reward_Currency_Remnants_1_AA")]
    MM_Reward_Currency_Remnants_1_AA = 226,
    [Description("MM_Reward_Currency_Remnants_1_R")]
    MM_Reward_Currency_Remnants_1_R = 227,
    [Description("MM_Reward_Currency_Remnants_3_AG")]
    MM_Reward_Currency_Remnants_3_AG = 228,
    [Description("MM_Reward_Currency_Remnants_1_AB")]
    MM_Reward_Currency_Remnants_1_AB = 229,
    [Description("MM_Reward_Currency_Remnants_1_S")]
    MM_Reward_Currency_Remnants_1_S = 230,
    [Description("MM_Reward_Currency_Remnants_3_AH")]
    MM_Reward_Currency_Remnants_3_AH = 231,
    [Description("MM_Reward_Currency_Remnants_3_P")]
    MM_Reward_Currency_Remnants_3_P = 232,
    [Description("MM_Reward_Currency_Remnants_1_AC")]
    MM_Reward_Currency_Remnants_1_AC = 233,
    [Description("MM_Reward_Currency_Remnants_1_T")]
    MM_Reward_Currency_Remnants_1_T = 234,
    /// <summary>
    /// 1_K is 235, while 3_K appears much later at 248. Code that pairs members by suffix must look
    /// both up by name rather than offset one from the other.
    /// </summary>
    [Description("MM_Reward_Currency_Remnants_1_K")]
    MM_Reward_Currency_Remnants_1_K = 235,
    [Description("MM_Reward_Currency_Remnants_3_AI")]
    MM_Reward_Currency_Remnants_3_AI = 236,
    [Description("MM_Reward_Currency_Remnants_3_Q")]
    MM_Reward_Currency_Remnants_3_Q = 237,
    [Description("MM_Reward_Currency_Remnants_1_AD")]
    MM_Reward_Currency_Remnants_1_AD = 238,
    [Description("MM_Reward_Currency_Remnants_1_L")]
    MM_Reward_Currency_Remnants_1_L = 239,
    [Description("MM_Reward_Currency_Remnants_3_AJ")]
    MM_Reward_Currency_Remnants_3_AJ = 240,
    [Description("MM_Reward_Currency_Remnants_3_R")]
    MM_Reward_Currency_Remnants_3_R = 241,
    [Description("MM_Reward_Currency_Remnants_1_AE")]
    MM_Reward_Currency_Remnants_1_AE = 242,
    [Description("MM_Reward_Currency_Remnants_1_M")]
    MM_Reward_Currency_Remnants_1_M = 243,
    [Description("MM_Reward_Currency_Remnants_3_S")]
    MM_Reward_Currency_Remnants_3_S = 244,
    [Description("MM_Reward_Currency_Remnants_1_AF")]
    MM_Reward_Currency_Remnants_1_AF = 245,
    [Description("MM_Reward_Currency_Remnants_1_N")]
    MM_Reward_Currency_Remnants_1_N = 246,
    [Description("MM_Reward_Currency_Remnants_3_T")]
    MM_Reward_Currency_Remnants_3_T = 247,
    [Description("MM_Reward_Currency_Remnants_3_K")]
    MM_Reward_Currency_Remnants_3_K = 248,
    [Description("MM_Reward_Currency_Remnants_1_AG")]
    MM_Reward_Currency_Remnants_1_AG = 249,
    [Description("MM_Reward_Currency_Remnants_1_O")]
    MM_Reward_Currency_Remnants_1_O = 250,
    [Description("MM_Reward_Currency_Remnants_3_L")]
    MM_Reward_Currency_Remnants_3_L = 251,
    [Description("MM_Reward_Currency_Remnants_1_AH")]
    MM_Reward_Currency_Remnants_1_AH = 252,
    [Description("MM_Reward_Currency_Remnants_3_M")]
    MM_Reward_Currency_Remnants_3_M = 253,
    [Description("MM_Reward_Currency_Remnants_1_AI")]
    MM_Reward_Currency_Remnants_1_AI = 254,
    [Description("MM_Reward_Currency_Remnants_3_N")]
    MM_Reward_Currency_Remnants_3_N = 255,
    [Description("MM_Reward_Currency_Remnants_1_AJ")]
    MM_Reward_Currency_Remnants_1_AJ = 256,
    /// <summary>
    /// 257 is the last value of the lettered Remnants run. Later Remnants members carry a Vol part
    /// in the name and start at 302.
    /// </summary>
    [Description("MM_Reward_Currency_Remnants_3_O")]
    MM_Reward_Currency_Remnants_3_O = 257,
    /// <summary>
    /// HellHound is 258. 259 is unassigned, and the member at 260 starts with a digit, so it
    /// carries an underscore.
    /// </summary>
    [Description("MM_Reward_Pet_HellHound")]
    MM_Reward_Pet_HellHound = 258,
    [Description("2016_Birthday_Gift")]
    _2016_Birthday_Gift = 260,
    [Description("MM_Reward_Pet_Bear")]
    MM_Reward_Pet_Bear = 261,
    /// <summary>
    /// These two underscored members are 262 and 264. 263 has no member, so the pair is not
    /// contiguous even though the names differ only in their last letters.
    /// </summary>
    [Description("2017_Birthday_Gift_BtC")]
    _2017_Birthday_Gift_BtC = 262,
    [Description("2017_Birthday_Gift_BtA")]
    _2017_Birthday_Gift_BtA = 264,
    /// <summary>
    /// The Ravenloft members here take 269, 270, 272 and 275. The skipped numbers 271, 273 and 274
    /// are undefined, and the underscored member at 276 comes between this group and the Plume
    /// members.
    /// </summary>
    [Description("Ravenloft_Collectors")]
    Ravenloft_Collectors = 269,
    [Description("Ravenloft_Ultimate")]
    Ravenloft_Ultimate = 270,
    [Description("Ravenloft_Ultimate_Racial_AP_Tome")]
    Ravenloft_Ultimate_Racial_AP_Tome = 272,
    [Description("Ravenloft_Ultimate_Bottle_Of_Mist")]
    Ravenloft_Ultimate_Bottle_Of_Mist = 275,
    [Description("2018_Birthday_Gift")]
    _2018_Birthday_Gift = 276,
    /// <summary>
    /// The Plume_Upgrade members run from 277 to 285. The first Sentient_XP_Jewels member has no
    /// numeric suffix, and the _2 to _5 variants are 281 to 284, so the suffix plus 279 equals the
    /// value only for those four.
    /// </summary>
    [Description("Plume_Upgrade_Sentient_XP_Jewels")]
    Plume_Upgrade_Sentient_XP_Jewels = 277,
    [Description("Plume_Upgrade_Crown_Of_Wave")]
    Plume_Upgrade_Crown_Of_Wave = 278,
    [Description("Plume_Upgrade_Crest_Of_Wave")]
    Plume_Upgrade_Crest_Of_Wave = 279,
    [Description("Plume_Upgrade_Cosmetic_Pet_Token_Crab")]
    Plume_Upgrade_Cosmetic_Pet_Token_Crab = 280,
    [Description("Plume_Upgrade_Sentient_XP_Jewels_2")]
    Plume_Upgrade_Sentient_XP_Jewels_2 = 281,
    [Description("Plume_Upgrade_Sentient_XP_Jewels_3")]
    Plume_Upgrade_Sentient_XP_Jewels_3 = 282,
    [Description("Plume_Upgrade_Sentient_XP_Jewels_4")]
    Plume_Upgrade_Sentient_XP_Jewels_4 = 283,
    [Description("Plume_Upgrade_Sentient_XP_Jewels_5")]
    Plume_Upgrade_Sentient_XP_Jewels_5 = 284,
    [Description("Plume_Upgrade_Cloak_Of_Wave")]
    Plume_Upgrade_Cloak_Of_Wave = 285,
    /// <summary>
    /// From 286 onward the values are contiguous up to 446. Any number in that range can be cast to
    /// a named member.
    /// </summary>
    [Description("VIP_2020_Dragonarmor")]
    VIP_2020_Dragonarmor = 286,
    /// <summary>
    /// The Permadeath members are split: the pet is 287 and the two cloaks are 293 and 294, with
    /// Sharn members between them.
    /// </summary>
    [Description("Permadeath_Season_1_Pet")]
    Permadeath_Season_1_Pet = 287,
    /// <summary>
    /// The Sharn members at 288 to 292 are listed Ultimate_Universal_AP_Tome, Ultimate, Collectors,
    /// then two more Ultimate items. Their values follow this listing order, not their names.
    /// </summary>
    [Description("Sharn_Ultimate_Universal_AP_Tome")]
    Sharn_Ultimate_Universal_AP_Tome = 288,
    [Description("Sharn_Ultimate")]
    Sharn_Ultimate = 289,
    [Description("Sharn_Collectors")]
    Sharn_Collectors = 290,
    [Description("Sharn_Ultimate_Augment_Bag")]
    Sharn_Ultimate_Augment_Bag = 291,
    [Description("Sharn_Ultimate_TeleportItem")]
    Sharn_Ultimate_TeleportItem = 292,
    [Description("Permadeath_Season_1_Cloak_1")]
    Permadeath_Season_1_Cloak_1 = 293,
    [Description("Permadeath_Season_1_Cloak_2")]
    Permadeath_Season_1_Cloak_2 = 294,
    /// <summary>
    /// Classic_Keep_Upsell_Mount is 295, and its sibling Classic_Keep_Upsell_Bag is 368. Members
    /// that look paired by name are not necessarily adjacent.
    /// </summary>
    [Description("Classic_Keep_Upsell_Mount")]
    Classic_Keep_Upsell_Mount = 295,
    /// <summary>
    /// The Feywild members take 296 to 301. The two Hireling_5 members differ only by Collectors or
    /// Ultimate in their names and are separate values, 300 and 301.
    /// </summary>
    [Description("Feywild_Collectors")]
    Feywild_Collectors = 296,
    [Description("Feywild_Ultimate")]
    Feywild_Ultimate = 297,
    [Description("Feywild_Ultimate_Hireling_30")]
    Feywild_Ultimate_Hireling_30 = 298,
    [Description("Feywild_Ultimate_TeleportItem")]
    Feywild_Ultimate_TeleportItem = 299,
    [Description("Feywild_Collectors_Hireling_5")]
    Feywild_Collectors_Hireling_5 = 300,
    [Description("Feywild_Ultimate_Hireling_5")]
    Feywild_Ultimate_Hireling_5 = 301,
    /// <summary>
    /// The Vol Remnants run spans 302 to 364 and interleaves three volumes and both counts.
    /// 3_Vol8_C is 302, 1_Vol10_D is 303, and 1_Vol10_A only appears at 359. Neither the volume nor
    /// the letter gives the value, so these members can only be found by exact name or number.
    /// </summary>
    [Description("MM_Reward_Currency_Remnants_3_Vol8_C")]
    MM_Reward_Currency_Remnants_3_Vol8_C = 302,
    [Description("MM_Reward_Currency_Remnants_1_Vol10_D")]
    MM_Reward_Currency_Remnants_1_Vol10_D = 303,
    [Description("MM_Reward_Currency_Remnants_3_Vol8_D")]
    MM_Reward_Currency_Remnants_3_Vol8_D = 304,
    [Description("MM_Reward_Currency_Remnants_1_Vol10_E")]
    MM_Reward_Currency_Remnants_1_Vol10_E = 305,
    [Description("MM_Reward_Pet_Sealion")]
    MM_Reward_Pet_Sealion = 306,
    [Description("MM_Reward_Pet_Hyena")]
    MM_Reward_Pet_Hyena = 307,
    [Description("MM_Reward_Currency_Remnants_3_Vol10_A")]
    MM_Reward_Currency_Remnants_3_Vol10_A = 308,
    [Description("MM_Reward_Currency_Remnants_3_Vol8_E")]
    MM_Reward_Currency_Remnants_3_Vol8_E = 309,
    [Description("MM_Reward_Currency_Remnants_1_Vol10_F")]
    MM_Reward_Currency_Remnants_1_Vol10_F = 310,
    /// <summary>
    /// 1_Vol8_A is 311 while 3_Vol8_A is 361. The two counts of the same volume and letter are far
    /// apart, which matters to any code that walks them as pairs.
    /// </summary>
    [Description("MM_Reward_Currency_Remnants_1_Vol8_A")]
    MM_Reward_Currency_Remnants_1_Vol8_A = 311,
    [Description("MM_Reward_Currency_Remnants_3_Vol10_B")]
    MM_Reward_Currency_Remnants_3_Vol10_B = 312,
    [Description("MM_Reward_Currency_Remnants_3_Vol8_F")]
    MM_Reward_Currency_Remnants_3_Vol8_F = 313,
    [Description("MM_Reward_Currency_Remnants_1_Vol10_G")]
    MM_Reward_Currency_Remnants_1_Vol10_G = 314,
    [Description("MM_Reward_Currency_Remnants_1_Vol8_B")]
    MM_Reward_Currency_Remnants_1_Vol8_B = 315,
    [Description("MM_Reward_Currency_Remnants_3_Vol10_C")]
    MM_Reward_Currency_Remnants_3_Vol10_C = 316,
    [Description("MM_Reward_Currency_Remnants_3_Vol8_G")]
    MM_Reward_Currency_Remnants_3_Vol8_G = 317,
    [Description("MM_Reward_Currency_Remnants_1_Vol10_H")]
    MM_Reward_Currency_Remnants_1_Vol10_H = 318,
    [Description("MM_Reward_Currency_Remnants_1_Vol8_C")]
    MM_Reward_Currency_Remnants_1_Vol8_C = 319,
    [Description("MM_Reward_Currency_Remnants_3_Vol10_D")]
    MM_Reward_Currency_Remnants_3_Vol10_D = 320,
    [Description("MM_Reward_Currency_Remnants_3_Vol8_H")]
    MM_Reward_Currency_Remnants_3_Vol8_H = 321,
    [Description("MM_Reward_Currency_Remnants_1_Vol10_I")]
    MM_Reward_Currency_Remnants_1_Vol10_I = 322,
    [Description("MM_Reward_Currency_Remnants_1_Vol8_D")]
    MM_Reward_Currency_Remnants_1_Vol8_D = 323,
    [Description("MM_Reward_Currency_Remnants_3_Vol10_E")]
    MM_Reward_Currency_Remnants_3_Vol10_E = 324,
    [Description("MM_Reward_Currency_Remnants_3_Vol8_I")]
    MM_Reward_Currency_Remnants_3_Vol8_I = 325,
    [Description("MM_Reward_Currency_Remnants_1_Vol10_J")]
    MM_Reward_Currency_Remnants_1_Vol10_J = 326,
    [Description("MM_Reward_Currency_Remnants_1_Vol8_E")]
    MM_Reward_Currency_Remnants_1_Vol8_E = 327,
    [Description("MM_Reward_Currency_Remnants_3_Vol10_F")]
    MM_Reward_Currency_Remnants_3_Vol10_F = 328,
    /// <summary>
    /// 3_Vol9_A is 329. The Vol9 members start here, inside the Vol8 and Vol10 sequences rather
    /// than after them.
    /// </summary>
    [Description("MM_Reward_Currency_Remnants_3_Vol9_A")]
    MM_Reward_Currency_Remnants_3_Vol9_A = 329,
    [Description("MM_Reward_Currency_Remnants_3_Vol8_J")]
    MM_Reward_Currency_Remnants_3_Vol8_J = 330,
    [Description("MM_Reward_Currency_Remnants_1_Vol8_F")]
    MM_Reward_Currency_Remnants_1_Vol8_F = 331,
    [Description("MM_Reward_Currency_Remnants_3_Vol10_G")]
    MM_Reward_Currency_Remnants_3_Vol10_G = 332,
    [Description("MM_Reward_Currency_Remnants_3_Vol9_B")]
    MM_Reward_Currency_Remnants_3_Vol9_B = 333,
    [Description("MM_Reward_Currency_Remnants_1_Vol8_G")]
    MM_Reward_Currency_Remnants_1_Vol8_G = 334,
    [Description("MM_Reward_Currency_Remnants_3_Vol10_H")]
    MM_Reward_Currency_Remnants_3_Vol10_H = 335,
    [Description("MM_Reward_Currency_Remnants_3_Vol9_C")]
    MM_Reward_Currency_Remnants_3_Vol9_C = 336,
    [Description("MM_Reward_Currency_Remnants_1_Vol8_H")]
    MM_Reward_Currency_Remnants_1_Vol8_H = 337,
    [Description("MM_Reward_Currency_Remnants_3_Vol10_I")]
    MM_Reward_Currency_Remnants_3_Vol10_I = 338,
    [Description("MM_Reward_Currency_Remnants_3_Vol9_D")]
    MM_Reward_Currency_Remnants_3_Vol9_D = 339,
    [Description("MM_Reward_Currency_Remnants_1_Vol8_I")]
    MM_Reward_Currency_Remnants_1_Vol8_I = 340,
    [Description("MM_Reward_Currency_Remnants_3_Vol10_J")]
    MM_Reward_Currency_Remnants_3_Vol10_J = 341,
    [Description("MM_Reward_Currency_Remnants_3_Vol9_E")]
    MM_Reward_Currency_Remnants_3_Vol9_E = 342,
    [Description("MM_Reward_Currency_Remnants_1_Vol9_A")]
    MM_Reward_Currency_Remnants_1_Vol9_A = 343,
    [Description("MM_Reward_Currency_Remnants_1_Vol8_J")]
    MM_Reward_Currency_Remnants_1_Vol8_J = 344,
    [Description("MM_Reward_Currency_Remnants_3_Vol9_F")]
    MM_Reward_Currency_Remnants_3_Vol9_F = 345,
    [Description("MM_Reward_Currency_Remnants_1_Vol9_B")]
    MM_Reward_Currency_Remnants_1_Vol9_B = 346,
    /// <summary>
    /// The pet at 347 sits inside the Vol Remnants run. Treating 302 to 364 as "all currency" would
    /// include it.
    /// </summary>
    [Description("MM_Reward_Pet_LivingSpell")]
    MM_Reward_Pet_LivingSpell = 347,
    [Description("MM_Reward_Currency_Remnants_3_Vol9_G")]
    MM_Reward_Currency_Remnants_3_Vol9_G = 348,
    [Description("MM_Reward_Currency_Remnants_1_Vol9_C")]
    MM_Reward_Currency_Remnants_1_Vol9_C = 349,
    [Description("MM_Reward_Currency_Remnants_3_Vol9_H")]
    MM_Reward_Currency_Remnants_3_Vol9_H = 350,
    [Description("MM_Reward_Currency_Remnants_1_Vol9_D")]
    MM_Reward_Currency_Remnants_1_Vol9_D = 351,
    [Description("MM_Reward_Currency_Remnants_3_Vol9_I")]
    MM_Reward_Currency_Remnants_3_Vol9_I = 352,
    [Description("MM_Reward_Currency_Remnants_1_Vol9_E")]
    MM_Reward_Currency_Remnants_1_Vol9_E = 353,
    [Description("MM_Reward_Currency_Remnants_3_Vol9_J")]
    MM_Reward_Currency_Remnants_3_Vol9_J = 354,
    [Description("MM_Reward_Currency_Remnants_1_Vol9_F")]
    MM_Reward_Currency_Remnants_1_Vol9_F = 355,
    [Description("MM_Reward_Currency_Remnants_1_Vol9_G")]
    MM_Reward_Currency_Remnants_1_Vol9_G = 356,
    [Description("MM_Reward_Currency_Remnants_1_Vol9_H")]
    MM_Reward_Currency_Remnants_1_Vol9_H = 357,
    [Description("MM_Reward_Currency_Remnants_1_Vol9_I")]
    MM_Reward_Currency_Remnants_1_Vol9_I = 358,
    /// <summary>
    /// 1_Vol10_A to 1_Vol10_C are 359, 362 and 364, alternating with 1_Vol9_J and 3_Vol8_A and B.
    /// These are the last members of the Vol run.
    /// </summary>
    [Description("MM_Reward_Currency_Remnants_1_Vol10_A")]
    MM_Reward_Currency_Remnants_1_Vol10_A = 359,
    [Description("MM_Reward_Currency_Remnants_1_Vol9_J")]
    MM_Reward_Currency_Remnants_1_Vol9_J = 360,
    [Description("MM_Reward_Currency_Remnants_3_Vol8_A")]
    MM_Reward_Currency_Remnants_3_Vol8_A = 361,
    [Description("MM_Reward_Currency_Remnants_1_Vol10_B")]
    MM_Reward_Currency_Remnants_1_Vol10_B = 362,
    [Description("MM_Reward_Currency_Remnants_3_Vol8_B")]
    MM_Reward_Currency_Remnants_3_Vol8_B = 363,
    [Description("MM_Reward_Currency_Remnants_1_Vol10_C")]
    MM_Reward_Currency_Remnants_1_Vol10_C = 364,
    /// <summary>
    /// The two Starter_Bundle_DBG members here are 365 and 366. Their counterparts with a trailing
    /// 2 are 381 and 382, and each is a separate value.
    /// </summary>
    [Description("Starter_Bundle_DBG_XPelixir")]
    Starter_Bundle_DBG_XPelixir = 365,
    [Description("Starter_Bundle_DBG_Hireling")]
    Starter_Bundle_DBG_Hireling = 366,
    /// <summary>
    /// The description begins with a digit, so the name carries an underscore. This and the two
    /// members at 445 and 446 use that pattern without a year.
    /// </summary>
    [Description("15AnniversaryCloakGift")]
    _15AnniversaryCloakGift = 367,
    [Description("Classic_Keep_Upsell_Bag")]
    Classic_Keep_Upsell_Bag = 368,
    /// <summary>
    /// The Destiny_Tome members fill 369 to 375, and Destiny_Revamp_Cloak at 370 sits among them. A
    /// test by name prefix "Destiny_Tome" excludes 370, while a range test includes it.
    /// </summary>
    [Description("Destiny_Tome")]
    Destiny_Tome = 369,
    [Description("Destiny_Revamp_Cloak")]
    Destiny_Revamp_Cloak = 370,
    [Description("Destiny_Tome_Feywild")]
    Destiny_Tome_Feywild = 371,
    [Description("Destiny_Tome_Motu")]
    Destiny_Tome_Motu = 372,
    [Description("Destiny_Tome_Saltmarsh")]
    Destiny_Tome_Saltmarsh = 373,
    [Description("Destiny_Tome_Catchup")]
    Destiny_Tome_Catchup = 374,
    [Description("Destiny_Tome_Destinies")]
    Destiny_Tome_Destinies = 375,
    /// <summary>
    /// The EDTome members fill 376 to 380. Their suffixes overlap with the Destiny_Tome set
    /// (Catchup, Motu, Feywild, Saltmarsh), but the values differ, so the suffix alone does not
    /// identify a member.
    /// </summary>
    [Description("EDTome_Catchup")]
    EDTome_Catchup = 376,
    [Description("EDTome_Motu")]
    EDTome_Motu = 377,
    [Description("EDTome_Base")]
    EDTome_Base = 378,
    [Description("EDTome_Feywild")]
    EDTome_Feywild = 379,
    [Description("EDTome_Saltmarsh")]
    EDTome_Saltmarsh = 380,
    [Description("Starter_Bundle_DBG_Hireling2")]
    Starter_Bundle_DBG_Hireling2 = 381,
    [Description("Starter_Bundle_DBG_XPelixir2")]
    Starter_Bundle_DBG_XPelixir2 = 382,
    /// <summary>
    /// Sharn_Ultimate_Pet, Sharn_Collectors_Pet and Sharn_Ultimate_Pet2 are 383 to 385. The *_new
    /// members at 448 to 450 are separate values, and no member is shared between the two sets.
    /// </summary>
    [Description("Sharn_Ultimate_Pet")]
    Sharn_Ultimate_Pet = 383,
    [Description("Sharn_Collectors_Pet")]
    Sharn_Collectors_Pet = 384,
    [Description("Sharn_Ultimate_Pet2")]
    Sharn_Ultimate_Pet2 = 385,
    /// <summary>
    /// The Morgrave members fill 386 to 391 with pets and mounts mixed. Ultimate_Pet1 is 386 and
    /// Ultimate_Mount1 is 390, so the numeric suffix in the name does not follow value order.
    /// </summary>
    [Description("Morgrave_Ultimate_Pet1")]
    Morgrave_Ultimate_Pet1 = 386,
    [Description("Morgrave_Ultimate_Pet2")]
    Morgrave_Ultimate_Pet2 = 387,
    [Description("Morgrave_Collectors_Mount")]
    Morgrave_Collectors_Mount = 388,
    [Description("Morgrave_Collectors_Pet")]
    Morgrave_Collectors_Pet = 389,
    [Description("Morgrave_Ultimate_Mount1")]
    Morgrave_Ultimate_Mount1 = 390,
    [Description("Morgrave_Ultimate_Mount2")]
    Morgrave_Ultimate_Mount2 = 391,
    /// <summary>
    /// The supporterpack members use lowercase names and descriptions. Each theme in this enum
    /// (underdark, mechanized, astral, necro, soth, volcanic, barbarian, raven_ninja, crystalline)
    /// has exactly four members: standard, greater and superior pet plus superior mount. Their
    /// order within each block of four varies, so the tier cannot be computed from an offset.
    /// </summary>
    [Description("supporterpack_underdark_superior_pet")]
    supporterpack_underdark_superior_pet = 392,
    [Description("supporterpack_underdark_greater_pet")]
    supporterpack_underdark_greater_pet = 393,
    [Description("supporterpack_underdark_standard_pet")]
    supporterpack_underdark_standard_pet = 394,
    [Description("supporterpack_underdark_superior_mount")]
    supporterpack_underdark_superior_mount = 395,
    /// <summary>
    /// For mechanized, standard_pet is the first of its block at 396, whereas for underdark it is
    /// the third at 394. This shows that position within a block differs between themes.
    /// </summary>
    [Description("supporterpack_mechanized_standard_pet")]
    supporterpack_mechanized_standard_pet = 396,
    [Description("supporterpack_mechanized_superior_mount")]
    supporterpack_mechanized_superior_mount = 397,
    [Description("supporterpack_mechanized_superior_pet")]
    supporterpack_mechanized_superior_pet = 398,
    [Description("supporterpack_mechanized_greater_pet")]
    supporterpack_mechanized_greater_pet = 399,
    [Description("supporterpack_astral_greater_pet")]
    supporterpack_astral_greater_pet = 400,
    [Description("supporterpack_astral_superior_mount")]
    supporterpack_astral_superior_mount = 401,
    [Description("supporterpack_astral_standard_pet")]
    supporterpack_astral_standard_pet = 402,
    [Description("supporterpack_astral_superior_pet")]
    supporterpack_astral_superior_pet = 403,
    /// <summary>
    /// The YOTD members are 404, 411 and 412. The six Myth members at 405 to 410 lie between them,
    /// so a range from the first to the last YOTD member also covers Myth.
    /// </summary>
    [Description("YOTD_mount_groundbound_dragon")]
    YOTD_mount_groundbound_dragon = 404,
    /// <summary>
    /// The Myth block opens with Ultimate_Mount2 at 405, while Ultimate_Mount1 is 410. As with
    /// Morgrave, the number in the name is unrelated to the value.
    /// </summary>
    [Description("Myth_Ultimate_Mount2")]
    Myth_Ultimate_Mount2 = 405,
    [Description("Myth_Ultimate_Pet1")]
    Myth_Ultimate_Pet1 = 406,
    [Description("Myth_Ultimate_Pet2")]
    Myth_Ultimate_Pet2 = 407,
    [Description("Myth_Collectors_Pet")]
    Myth_Collectors_Pet = 408,
    [Description("Myth_Collectors_Mount")]
    Myth_Collectors_Mount = 409,
    [Description("Myth_Ultimate_Mount1")]
    Myth_Ultimate_Mount1 = 410,
    [Description("YOTD_cosmeticpet_wyrmling")]
    YOTD_cosmeticpet_wyrmling = 411,
    [Description("YOTD_draconic_reward_box")]
    YOTD_draconic_reward_box = 412,
    /// <summary>
    /// The necro block is 413 to 416 and the soth block 417 to 420. Each holds the four
    /// supporterpack tiers in a different order.
    /// </summary>
    [Description("supporterpack_necro_superior_pet")]
    supporterpack_necro_superior_pet = 413,
    [Description("supporterpack_necro_superior_mount")]
    supporterpack_necro_superior_mount = 414,
    [Description("supporterpack_necro_greater_pet")]
    supporterpack_necro_greater_pet = 415,
    [Description("supporterpack_necro_standard_pet")]
    supporterpack_necro_standard_pet = 416,
    [Description("supporterpack_soth_superior_pet")]
    supporterpack_soth_superior_pet = 417,
    [Description("supporterpack_soth_standard_pet")]
    supporterpack_soth_standard_pet = 418,
    [Description("supporterpack_soth_superior_mount")]
    supporterpack_soth_superior_mount = 419,
    [Description("supporterpack_soth_greater_pet")]
    supporterpack_soth_greater_pet = 420,
    /// <summary>
    /// The Lamordia members fill 421 to 426: three pets first, then mounts, with Collectors_Mount
    /// last at 426.
    /// </summary>
    [Description("Lamordia_Collectors_Pet")]
    Lamordia_Collectors_Pet = 421,
    [Description("Lamordia_Ultimate_Pet1")]
    Lamordia_Ultimate_Pet1 = 422,
    [Description("Lamordia_Ultimate_Pet2")]
    Lamordia_Ultimate_Pet2 = 423,
    [Description("Lamordia_Ultimate_Mount1")]
    Lamordia_Ultimate_Mount1 = 424,
    [Description("Lamordia_Ultimate_Mount2")]
    Lamordia_Ultimate_Mount2 = 425,
    [Description("Lamordia_Collectors_Mount")]
    Lamordia_Collectors_Mount = 426,
    [Description("supporterpack_volcanic_superior_mount")]
    supporterpack_volcanic_superior_mount = 427,
    [Description("supporterpack_volcanic_greater_pet")]
    supporterpack_volcanic_greater_pet = 428,
    [Description("supporterpack_volcanic_superior_pet")]
    supporterpack_volcanic_superior_pet = 429,
    [Description("supporterpack_volcanic_standard_pet")]
    supporterpack_volcanic_standard_pet = 430,
    /// <summary>
    /// These Ravenloft pets at 431 to 436 are separate values from the earlier Ravenloft members at
    /// 269 to 275. Hunter and Aristocrat variants alternate by number: Hunter_Pet1 is 432 and
    /// Aristocrat_Pet1 is 433.
    /// </summary>
    [Description("Ravenloft_Ultimate_Pet")]
    Ravenloft_Ultimate_Pet = 431,
    [Description("Ravenloft_Re_Hunter_Pet1")]
    Ravenloft_Re_Hunter_Pet1 = 432,
    [Description("Ravenloft_Re_Aristocrat_Pet1")]
    Ravenloft_Re_Aristocrat_Pet1 = 433,
    [Description("Ravenloft_Re_Hunter_Pet2")]
    Ravenloft_Re_Hunter_Pet2 = 434,
    [Description("Ravenloft_Re_Aristocrat_Pet2")]
    Ravenloft_Re_Aristocrat_Pet2 = 435,
    [Description("Ravenloft_Collector_Pet")]
    Ravenloft_Collector_Pet = 436,
    /// <summary>
    /// The barbarian block is 437 to 440 and the raven_ninja block is 441 to 444. raven_ninja keeps
    /// its underscore inside the lowercase name, and the description matches it exactly.
    /// </summary>
    [Description("supporterpack_barbarian_superior_mount")]
    supporterpack_barbarian_superior_mount = 437,
    [Description("supporterpack_barbarian_greater_pet")]
    supporterpack_barbarian_greater_pet = 438,
    [Description("supporterpack_barbarian_superior_pet")]
    supporterpack_barbarian_superior_pet = 439,
    [Description("supporterpack_barbarian_standard_pet")]
    supporterpack_barbarian_standard_pet = 440,
    [Description("supporterpack_raven_ninja_greater_pet")]
    supporterpack_raven_ninja_greater_pet = 441,
    [Description("supporterpack_raven_ninja_standard_pet")]
    supporterpack_raven_ninja_standard_pet = 442,
    [Description("supporterpack_raven_ninja_superior_pet")]
    supporterpack_raven_ninja_superior_pet = 443,
    [Description("supporterpack_raven_ninja_superior_mount")]
    supporterpack_raven_ninja_superior_mount = 444,
    /// <summary>
    /// Both descriptions begin with a digit, so the names carry underscores; they take 445 and 446.
    /// No member has 447, so a cast of 447 yields an unnamed value.
    /// </summary>
    [Description("20AnniversaryCloakGift")]
    _20AnniversaryCloakGift = 445,
    [Description("20AnniversaryTokenGift")]
    _20AnniversaryTokenGift = 446,
    /// <summary>
    /// The *_new Sharn pets are 448 to 450 and are listed Pet2, Pet1, Collectors. Code that maps
    /// these to the older Sharn pets at 383 to 385 has to pair them by name, since 448 minus 65 is
    /// 383 but that links Pet2_new to Sharn_Ultimate_Pet.
    /// </summary>
    [Description("Sharn_Ultimate_Pet2_new")]
    Sharn_Ultimate_Pet2_new = 448,
    [Description("Sharn_Ultimate_Pet1_new")]
    Sharn_Ultimate_Pet1_new = 449,
    [Description("Sharn_Collectors_Pet_new")]
    Sharn_Collectors_Pet_new = 450,
    /// <summary>
    /// The Demonlords members fill 451 to 457. The first is a mail item rather than a pet or mount,
    /// and the pets and mounts alternate after it.
    /// </summary>
    [Description("Demonlords_xpack_mail")]
    Demonlords_xpack_mail = 451,
    [Description("Demonlords_Ultimate_Pet1")]
    Demonlords_Ultimate_Pet1 = 452,
    [Description("Demonlords_Collectors_Mount")]
    Demonlords_Collectors_Mount = 453,
    [Description("Demonlords_Ultimate_Pet2")]
    Demonlords_Ultimate_Pet2 = 454,
    [Description("Demonlords_Ultimate_Mount1")]
    Demonlords_Ultimate_Mount1 = 455,
    [Description("Demonlords_Ultimate_Mount2")]
    Demonlords_Ultimate_Mount2 = 456,
    [Description("Demonlords_Collectors_Pet")]
    Demonlords_Collectors_Pet = 457,
    /// <summary>
    /// The crystalline block holds the highest value in the enum, 461. A new member needs a value
    /// not already used. Renumbering or reusing an existing value would make any number already
    /// stored or sent under the old meaning read as a different member.
    /// </summary>
    [Description("supporterpack_crystalline_greater_pet")]
    supporterpack_crystalline_greater_pet = 458,
    [Description("supporterpack_crystalline_superior_pet")]
    supporterpack_crystalline_superior_pet = 459,
    [Description("supporterpack_crystalline_superior_mount")]
    supporterpack_crystalline_superior_mount = 460,
    [Description("supporterpack_crystalline_standard_pet")]
    supporterpack_crystalline_standard_pet = 461,
  }
}
