/*
 * Gives each amenity kind a fixed unsigned 32-bit code, with an EnumSource identifier on the type
 * and a Description on every member. Each Description string repeats its member name exactly, so
 * text read from the attribute matches what ToString returns for a named value. Codes run from 0
 * to 0xcc but skip 9, 0x22 and 0x83 through 0x89, so a raw number from outside can land on no
 * member. Plain and _Ghosted forms, and the numbered tiers within a family, are separate members
 * whose codes follow no fixed arithmetic.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using System.ComponentModel;
using CalroZo.Sdk.Properties;

/// <summary>
/// The EnumSource argument differs for each enum in this folder (0x23000250 here, 0x2300025E on
/// HousingColor), so it belongs to this type alone.
/// </summary>
[EnumSource(0x23000250)]
public enum HousingAmenityType : uint
{
    /// <summary>
    /// Invalid takes 0, the value that default(HousingAmenityType) and any zero-filled field
    /// produce, so an unset amenity reads as Invalid rather than as Mailbox; a real amenity placed
    /// on 0 would lose that.
    /// </summary>
    [Description("Invalid")]
    Invalid = 0x00000000,
    [Description("Mailbox")]
    Mailbox = 0x00000001,
    [Description("Banker")]
    Banker = 0x00000002,
    [Description("Auctioneer")]
    Auctioneer = 0x00000003,
    [Description("EldritchDevice_StoneOfChange")]
    EldritchDevice_StoneOfChange = 0x00000004,
    [Description("Planescaller")]
    Planescaller = 0x00000005,
    [Description("DancingKobold")]
    DancingKobold = 0x00000006,
    [Description("Tavern")]
    Tavern = 0x00000007,
    /// <summary>
    /// Navigator_3 takes 8 and Navigator_2 takes 0x0a, leaving 9 unnamed: (HousingAmenityType)9 is
    /// still a legal value, but Enum.IsDefined returns false for it and ToString gives "9".
    /// Navigator_1 sits far away at 0x4c, so tier suffixes do not follow code order.
    /// </summary>
    [Description("Navigator_3")]
    Navigator_3 = 0x00000008,
    [Description("Navigator_2")]
    Navigator_2 = 0x0000000a,
    [Description("BuffNPC_2")]
    BuffNPC_2 = 0x0000000b,
    /// <summary>
    /// BuffNPC (0x0c) lies between BuffNPC_2 (0x0b) and BuffNPC_3 (0x0d), so sorting these members
    /// by value gives _2, plain, _3, _4 rather than suffix order; BuffNPC_5 through _8 continue
    /// later at 0x2a, 0x2b, 0x2e and 0x30.
    /// </summary>
    [Description("BuffNPC")]
    BuffNPC = 0x0000000c,
    [Description("BuffNPC_3")]
    BuffNPC_3 = 0x0000000d,
    [Description("BuffNPC_4")]
    BuffNPC_4 = 0x0000000e,
    [Description("SpiritBinder")]
    SpiritBinder = 0x0000000f,
    [Description("PracticeDummy")]
    PracticeDummy = 0x00000010,
    /// <summary>
    /// The XP shrine tiers 1 to 5 are contiguous, 0x11 to 0x15, so here tier n is 0x10 + n; the
    /// ability shrines that follow do not keep such a pattern, for example Shrine_Str_1 is 0x16 but
    /// Shrine_Str_2 is 0x21.
    /// </summary>
    [Description("Shrine_XP_1")]
    Shrine_XP_1 = 0x00000011,
    [Description("Shrine_XP_2")]
    Shrine_XP_2 = 0x00000012,
    [Description("Shrine_XP_3")]
    Shrine_XP_3 = 0x00000013,
    [Description("Shrine_XP_4")]
    Shrine_XP_4 = 0x00000014,
    [Description("Shrine_XP_5")]
    Shrine_XP_5 = 0x00000015,
    [Description("Shrine_Str_1")]
    Shrine_Str_1 = 0x00000016,
    [Description("Shrine_Dex_1")]
    Shrine_Dex_1 = 0x00000017,
    [Description("Shrine_Dex_2")]
    Shrine_Dex_2 = 0x00000018,
    [Description("Shrine_Con_1")]
    Shrine_Con_1 = 0x00000019,
    [Description("Shrine_Con_2")]
    Shrine_Con_2 = 0x0000001a,
    [Description("Shrine_Int_1")]
    Shrine_Int_1 = 0x0000001b,
    [Description("Shrine_Int_2")]
    Shrine_Int_2 = 0x0000001c,
    [Description("Shrine_Cha_1")]
    Shrine_Cha_1 = 0x0000001d,
    [Description("Shrine_Cha_2")]
    Shrine_Cha_2 = 0x0000001e,
    [Description("Shrine_Wis_1")]
    Shrine_Wis_1 = 0x0000001f,
    [Description("Shrine_Wis_2")]
    Shrine_Wis_2 = 0x00000020,
    [Description("Shrine_Str_2")]
    Shrine_Str_2 = 0x00000021,
    /// <summary>
    /// The _Ghosted members begin at 0x23, with 0x22 left unnamed. Each ghosted form is its own
    /// code with no fixed offset from its plain form: Mailbox 0x01 and Mailbox_Ghosted 0x35 differ
    /// by 0x34, while Banker 0x02 and Banker_Ghosted 0x42 differ by 0x40, so converting between the
    /// two forms needs an explicit mapping, not addition.
    /// </summary>
    [Description("Shrine_XP_5_Ghosted")]
    Shrine_XP_5_Ghosted = 0x00000023,
    [Description("BuffNPC_5_Ghosted")]
    BuffNPC_5_Ghosted = 0x00000024,
    [Description("Navigator_2_Ghosted")]
    Navigator_2_Ghosted = 0x00000025,
    [Description("Shrine_Str_2_Ghosted")]
    Shrine_Str_2_Ghosted = 0x00000026,
    [Description("Shrine_Int_2_Ghosted")]
    Shrine_Int_2_Ghosted = 0x00000027,
    [Description("Shrine_Con_2_Ghosted")]
    Shrine_Con_2_Ghosted = 0x00000028,
    [Description("BuffNPC_2_Ghosted")]
    BuffNPC_2_Ghosted = 0x00000029,
    [Description("BuffNPC_5")]
    BuffNPC_5 = 0x0000002a,
    [Description("BuffNPC_6")]
    BuffNPC_6 = 0x0000002b,
    [Description("Shrine_XP_2_Ghosted")]
    Shrine_XP_2_Ghosted = 0x0000002c,
    [Description("Shrine_Dex_2_Ghosted")]
    Shrine_Dex_2_Ghosted = 0x0000002d,
    [Description("BuffNPC_7")]
    BuffNPC_7 = 0x0000002e,
    [Description("Shrine_Wis_2_Ghosted")]
    Shrine_Wis_2_Ghosted = 0x0000002f,
    [Description("BuffNPC_8")]
    BuffNPC_8 = 0x00000030,
    [Description("Shrine_XP_3_Ghosted")]
    Shrine_XP_3_Ghosted = 0x00000031,
    [Description("BuffNPC_3_Ghosted")]
    BuffNPC_3_Ghosted = 0x00000032,
    [Description("PracticeDummy_Ghosted")]
    PracticeDummy_Ghosted = 0x00000033,
    [Description("BuffNPC_8_Ghosted")]
    BuffNPC_8_Ghosted = 0x00000034,
    [Description("Mailbox_Ghosted")]
    Mailbox_Ghosted = 0x00000035,
    [Description("Shrine_Cha_2_Ghosted")]
    Shrine_Cha_2_Ghosted = 0x00000036,
    [Description("Planescaller_Ghosted")]
    Planescaller_Ghosted = 0x00000037,
    [Description("Shrine_Str_1_Ghosted")]
    Shrine_Str_1_Ghosted = 0x00000038,
    [Description("Shrine_Int_1_Ghosted")]
    Shrine_Int_1_Ghosted = 0x00000039,
    [Description("Shrine_Con_1_Ghosted")]
    Shrine_Con_1_Ghosted = 0x0000003a,
    [Description("Navigator_3_Ghosted")]
    Navigator_3_Ghosted = 0x0000003b,
    [Description("Auctioneer_Ghosted")]
    Auctioneer_Ghosted = 0x0000003c,
    [Description("Shrine_XP_1_Ghosted")]
    Shrine_XP_1_Ghosted = 0x0000003d,
    [Description("EldritchDevice_StoneOfChange_Ghosted")]
    EldritchDevice_StoneOfChange_Ghosted = 0x0000003e,
    [Description("DancingKobold_Ghosted")]
    DancingKobold_Ghosted = 0x0000003f,
    [Description("Shrine_Dex_1_Ghosted")]
    Shrine_Dex_1_Ghosted = 0x00000040,
    [Description("BuffNPC_6_Ghosted")]
    BuffNPC_6_Ghosted = 0x00000041,
    [Description("Banker_Ghosted")]
    Banker_Ghosted = 0x00000042,
    [Description("SpiritBinder_Ghosted")]
    SpiritBinder_Ghosted = 0x00000043,
    [Description("Shrine_Wis_1_Ghosted")]
    Shrine_Wis_1_Ghosted = 0x00000044,
    [Description("Tavern_Ghosted")]
    Tavern_Ghosted = 0x00000045,
    [Description("BuffNPC_7_Ghosted")]
    BuffNPC_7_Ghosted = 0x00000046,
    [Description("Shrine_Cha_1_Ghosted")]
    Shrine_Cha_1_Ghosted = 0x00000047,
    [Description("Shrine_XP_4_Ghosted")]
    Shrine_XP_4_Ghosted = 0x00000048,
    [Description("BuffNPC_4_Ghosted")]
    BuffNPC_4_Ghosted = 0x00000049,
    [Description("BuffNPC_Ghosted")]
    BuffNPC_Ghosted = 0x0000004a,
    /// <summary>
    /// Navigator_1_Ghosted (0x4b) comes before Navigator_1 (0x4c), the reverse of the Mailbox and
    /// Banker pairs, so a ghosted code is not always larger than its plain one.
    /// </summary>
    [Description("Navigator_1_Ghosted")]
    Navigator_1_Ghosted = 0x0000004b,
    [Description("Navigator_1")]
    Navigator_1 = 0x0000004c,
    /// <summary>
    /// Guild chest sizes interleave plain and ghosted forms in no fixed order: Colossal at 0x4d is
    /// followed by its ghost at 0x4e, while Medium_Ghosted at 0x4f precedes Medium at 0x54, so
    /// neither size nor ghost state can be computed from the code.
    /// </summary>
    [Description("GuildChest_Colossal")]
    GuildChest_Colossal = 0x0000004d,
    [Description("GuildChest_Colossal_Ghosted")]
    GuildChest_Colossal_Ghosted = 0x0000004e,
    [Description("GuildChest_Medium_Ghosted")]
    GuildChest_Medium_Ghosted = 0x0000004f,
    [Description("GuildChest_Large")]
    GuildChest_Large = 0x00000050,
    [Description("GuildChest_Small_Ghosted")]
    GuildChest_Small_Ghosted = 0x00000051,
    [Description("GuildChest_Small")]
    GuildChest_Small = 0x00000052,
    [Description("GuildChest_Huge")]
    GuildChest_Huge = 0x00000053,
    [Description("GuildChest_Medium")]
    GuildChest_Medium = 0x00000054,
    [Description("GuildChest_Large_Ghosted")]
    GuildChest_Large_Ghosted = 0x00000055,
    [Description("GuildChest_Huge_Ghosted")]
    GuildChest_Huge_Ghosted = 0x00000056,
    /// <summary>
    /// Resistance shrines pair two elements per block: Sonic and Electric alternate over 0x57 to
    /// 0x5c, and Cold and Fire over 0x5d to 0x62, so within a pair each tier is 2 above the last
    /// (Sonic 0x57, 0x59, 0x5b). Acid alone runs straight through 0x63 to 0x65.
    /// </summary>
    [Description("Shrine_SonicResist_1")]
    Shrine_SonicResist_1 = 0x00000057,
    [Description("Shrine_ElectricResist_1")]
    Shrine_ElectricResist_1 = 0x00000058,
    [Description("Shrine_SonicResist_2")]
    Shrine_SonicResist_2 = 0x00000059,
    [Description("Shrine_ElectricResist_2")]
    Shrine_ElectricResist_2 = 0x0000005a,
    [Description("Shrine_SonicResist_3")]
    Shrine_SonicResist_3 = 0x0000005b,
    [Description("Shrine_ElectricResist_3")]
    Shrine_ElectricResist_3 = 0x0000005c,
    [Description("Shrine_ColdResist_1")]
    Shrine_ColdResist_1 = 0x0000005d,
    [Description("Shrine_FireResist_1")]
    Shrine_FireResist_1 = 0x0000005e,
    [Description("Shrine_ColdResist_2")]
    Shrine_ColdResist_2 = 0x0000005f,
    [Description("Shrine_FireResist_2")]
    Shrine_FireResist_2 = 0x00000060,
    [Description("Shrine_ColdResist_3")]
    Shrine_ColdResist_3 = 0x00000061,
    [Description("Shrine_FireResist_3")]
    Shrine_FireResist_3 = 0x00000062,
    [Description("Shrine_AcidResist_1")]
    Shrine_AcidResist_1 = 0x00000063,
    [Description("Shrine_AcidResist_2")]
    Shrine_AcidResist_2 = 0x00000064,
    [Description("Shrine_AcidResist_3")]
    Shrine_AcidResist_3 = 0x00000065,
    /// <summary>
    /// The seven Buff_ members fill 0x66 to 0x6c without gaps; Buff_SilverFlame is a separate
    /// member from the Amenity_SilverFlame tiers at 0xb8 onward.
    /// </summary>
    [Description("Buff_SilverFlame")]
    Buff_SilverFlame = 0x00000066,
    [Description("Buff_Twelve")]
    Buff_Twelve = 0x00000067,
    [Description("Buff_Phiarlan")]
    Buff_Phiarlan = 0x00000068,
    [Description("Buff_Jorasco")]
    Buff_Jorasco = 0x00000069,
    [Description("Buff_Kundarak")]
    Buff_Kundarak = 0x0000006a,
    [Description("Buff_Deneith")]
    Buff_Deneith = 0x0000006b,
    [Description("Buff_Hobgoblin")]
    Buff_Hobgoblin = 0x0000006c,
    [Description("GuildChest_Gargantuan_Ghosted")]
    GuildChest_Gargantuan_Ghosted = 0x0000006d,
    [Description("GuildChest_Gargantuan")]
    GuildChest_Gargantuan = 0x0000006e,
    [Description("GuildChest_Small_3_Ghosted")]
    GuildChest_Small_3_Ghosted = 0x0000006f,
    [Description("GuildChest_Small_2_Ghosted")]
    GuildChest_Small_2_Ghosted = 0x00000070,
    [Description("GuildChest_Large_2_Ghosted")]
    GuildChest_Large_2_Ghosted = 0x00000071,
    [Description("GuildChest_Large_3_Ghosted")]
    GuildChest_Large_3_Ghosted = 0x00000072,
    [Description("GuildChest_Small_2")]
    GuildChest_Small_2 = 0x00000073,
    [Description("GuildChest_Large_2")]
    GuildChest_Large_2 = 0x00000074,
    [Description("GuildChest_Small_3")]
    GuildChest_Small_3 = 0x00000075,
    [Description("GuildChest_Large_3")]
    GuildChest_Large_3 = 0x00000076,
    /// <summary>
    /// EldritchDevice_ variants run 0x77 to 0x7b, apart from EldritchDevice_StoneOfChange at 0x04
    /// and its ghost at 0x3e, so only the shared name prefix groups them.
    /// </summary>
    [Description("EldritchDevice_Epic")]
    EldritchDevice_Epic = 0x00000077,
    [Description("EldritchDevice_TrapKit")]
    EldritchDevice_TrapKit = 0x00000078,
    [Description("EldritchDevice_Shav1")]
    EldritchDevice_Shav1 = 0x00000079,
    [Description("EldritchDevice_Shav2")]
    EldritchDevice_Shav2 = 0x0000007a,
    [Description("EldritchDevice_Shav3")]
    EldritchDevice_Shav3 = 0x0000007b,
    [Description("LargeSpa")]
    LargeSpa = 0x0000007c,
    [Description("LargeTrophyRoom")]
    LargeTrophyRoom = 0x0000007d,
    [Description("TestCharge")]
    TestCharge = 0x0000007e,
    [Description("SmallTavern")]
    SmallTavern = 0x0000007f,
    [Description("SmallTrophyRoom")]
    SmallTrophyRoom = 0x00000080,
    [Description("Magefire_Cannon_Fire")]
    Magefire_Cannon_Fire = 0x00000081,
    /// <summary>
    /// Magefire_Cannon_Cold at 0x82 is followed by Amenity_Shrine_Con_Long_2 at 0x8a; the seven
    /// codes 0x83 through 0x89 have no member.
    /// </summary>
    [Description("Magefire_Cannon_Cold")]
    Magefire_Cannon_Cold = 0x00000082,
    /// <summary>
    /// From 0x8a to the end, every member name starts with Amenity_, and the Description text
    /// carries the same prefix, so matching on the text must include it: "Amenity_Dojo", not
    /// "Dojo".
    /// </summary>
    [Description("Amenity_Shrine_Con_Long_2")]
    Amenity_Shrine_Con_Long_2 = 0x0000008a,
    [Description("Amenity_Shrine_Dex_Long_2")]
    Amenity_Shrine_Dex_Long_2 = 0x0000008b,
    [Description("Amenity_Shrine_Int_Long_2")]
    Amenity_Shrine_Int_Long_2 = 0x0000008c,
    [Description("Amenity_Shrine_Str_Long_2")]
    Amenity_Shrine_Str_Long_2 = 0x0000008d,
    [Description("Amenity_Shrine_Cha_Long_2")]
    Amenity_Shrine_Cha_Long_2 = 0x0000008e,
    [Description("Amenity_Shrine_Wis_Long_2")]
    Amenity_Shrine_Wis_Long_2 = 0x0000008f,
    [Description("Amenity_Shrine_AbilityScores_Long_2")]
    Amenity_Shrine_AbilityScores_Long_2 = 0x00000090,
    [Description("Amenity_ArcheryRange")]
    Amenity_ArcheryRange = 0x00000091,
    [Description("Amenity_ArcaneSanctum")]
    Amenity_ArcaneSanctum = 0x00000092,
    /// <summary>
    /// Amenity_ExperienceShrine_1 is at 0x93, but tiers 2 to 5 sit at 0xc6, 0xc8, 0xca and 0xcc,
    /// alternating with Amenity_StormreaverMemorial_2 to _4 at 0xc7, 0xc9 and 0xcb; the memorial's
    /// tier 1 is at 0xb7.
    /// </summary>
    [Description("Amenity_ExperienceShrine_1")]
    Amenity_ExperienceShrine_1 = 0x00000093,
    [Description("Amenity_Chronoscope")]
    Amenity_Chronoscope = 0x00000094,
    [Description("Amenity_BanquetHall")]
    Amenity_BanquetHall = 0x00000095,
    [Description("Amenity_GeneralStore")]
    Amenity_GeneralStore = 0x00000096,
    [Description("Amenity_Farshifter")]
    Amenity_Farshifter = 0x00000097,
    [Description("Amenity_Stateroom_Greensteel")]
    Amenity_Stateroom_Greensteel = 0x00000098,
    [Description("Amenity_SellswordsTavern")]
    Amenity_SellswordsTavern = 0x00000099,
    [Description("Amenity_BashTheBreakables")]
    Amenity_BashTheBreakables = 0x0000009a,
    [Description("Amenity_OrienExpress")]
    Amenity_OrienExpress = 0x0000009b,
    [Description("Amenity_Stateroom_CannithCrafting")]
    Amenity_Stateroom_CannithCrafting = 0x0000009c,
    [Description("Amenity_TrainingRoom")]
    Amenity_TrainingRoom = 0x0000009d,
    [Description("Amenity_BlackAbbot")]
    Amenity_BlackAbbot = 0x0000009e,
    [Description("Amenity_OldSullysGrog")]
    Amenity_OldSullysGrog = 0x0000009f,
    [Description("Amenity_PuzzleBox")]
    Amenity_PuzzleBox = 0x000000a0,
    [Description("Amenity_Armory")]
    Amenity_Armory = 0x000000a1,
    [Description("Amenity_FloatingRockGarden")]
    Amenity_FloatingRockGarden = 0x000000a2,
    [Description("Amenity_Stateroom_ProvingGround")]
    Amenity_Stateroom_ProvingGround = 0x000000a3,
    [Description("Amenity_Stateroom_Collegium")]
    Amenity_Stateroom_Collegium = 0x000000a4,
    [Description("Amenity_Dojo")]
    Amenity_Dojo = 0x000000a5,
    [Description("Amenity_WildGrove")]
    Amenity_WildGrove = 0x000000a6,
    [Description("Amenity_CrusadersChapel")]
    Amenity_CrusadersChapel = 0x000000a7,
    [Description("Amenity_TrapsmithsWorkshop")]
    Amenity_TrapsmithsWorkshop = 0x000000a8,
    [Description("Amenity_Stateroom_Bathhouse")]
    Amenity_Stateroom_Bathhouse = 0x000000a9,
    [Description("Amenity_ConcertHall")]
    Amenity_ConcertHall = 0x000000aa,
    [Description("Amenity_ThroneRoom")]
    Amenity_ThroneRoom = 0x000000ab,
    [Description("Amenity_Apothecary")]
    Amenity_Apothecary = 0x000000ac,
    [Description("Amenity_DangerRoom")]
    Amenity_DangerRoom = 0x000000ad,
    [Description("Amenity_NinjaAssassin")]
    Amenity_NinjaAssassin = 0x000000ae,
    [Description("Amenity_ForbiddenLibrary")]
    Amenity_ForbiddenLibrary = 0x000000af,
    [Description("Amenity_DanceHall")]
    Amenity_DanceHall = 0x000000b0,
    [Description("Amenity_GameHunter")]
    Amenity_GameHunter = 0x000000b1,
    [Description("Amenity_FencingMaster")]
    Amenity_FencingMaster = 0x000000b2,
    [Description("Amenity_Archwizard")]
    Amenity_Archwizard = 0x000000b3,
    /// <summary>
    /// The Amenity_DevourerShrine tiers (0xb4, 0xbc, 0xbe, 0xc0) alternate with the
    /// Amenity_Stateroom_GrandReliquary tiers (0xb5, 0xbd, 0xbf, 0xc1). Tier 1 of each sits apart,
    /// and from tier 2 on each family steps by 2.
    /// </summary>
    [Description("Amenity_DevourerShrine_1")]
    Amenity_DevourerShrine_1 = 0x000000b4,
    [Description("Amenity_Stateroom_GrandReliquary_1")]
    Amenity_Stateroom_GrandReliquary_1 = 0x000000b5,
    /// <summary>
    /// Amenity_GuildVault_1 is 0xb6, while tiers 2 to 5 run together at 0xc2 to 0xc5, so tier n for
    /// n of 2 or more is 0xc0 + n, a rule that does not cover tier 1.
    /// </summary>
    [Description("Amenity_GuildVault_1")]
    Amenity_GuildVault_1 = 0x000000b6,
    [Description("Amenity_StormreaverMemorial_1")]
    Amenity_StormreaverMemorial_1 = 0x000000b7,
    /// <summary>
    /// Amenity_SilverFlame_1 to _4 run contiguously from 0xb8 to 0xbb, so tier n is 0xb7 + n.
    /// </summary>
    [Description("Amenity_SilverFlame_1")]
    Amenity_SilverFlame_1 = 0x000000b8,
    [Description("Amenity_SilverFlame_2")]
    Amenity_SilverFlame_2 = 0x000000b9,
    [Description("Amenity_SilverFlame_3")]
    Amenity_SilverFlame_3 = 0x000000ba,
    [Description("Amenity_SilverFlame_4")]
    Amenity_SilverFlame_4 = 0x000000bb,
    [Description("Amenity_DevourerShrine_2")]
    Amenity_DevourerShrine_2 = 0x000000bc,
    [Description("Amenity_Stateroom_GrandReliquary_2")]
    Amenity_Stateroom_GrandReliquary_2 = 0x000000bd,
    [Description("Amenity_DevourerShrine_3")]
    Amenity_DevourerShrine_3 = 0x000000be,
    [Description("Amenity_Stateroom_GrandReliquary_3")]
    Amenity_Stateroom_GrandReliquary_3 = 0x000000bf,
    [Description("Amenity_DevourerShrine_4")]
    Amenity_DevourerShrine_4 = 0x000000c0,
    [Description("Amenity_Stateroom_GrandReliquary_4")]
    Amenity_Stateroom_GrandReliquary_4 = 0x000000c1,
    [Description("Amenity_GuildVault_2")]
    Amenity_GuildVault_2 = 0x000000c2,
    [Description("Amenity_GuildVault_3")]
    Amenity_GuildVault_3 = 0x000000c3,
    [Description("Amenity_GuildVault_4")]
    Amenity_GuildVault_4 = 0x000000c4,
    [Description("Amenity_GuildVault_5")]
    Amenity_GuildVault_5 = 0x000000c5,
    [Description("Amenity_ExperienceShrine_2")]
    Amenity_ExperienceShrine_2 = 0x000000c6,
    [Description("Amenity_StormreaverMemorial_2")]
    Amenity_StormreaverMemorial_2 = 0x000000c7,
    [Description("Amenity_ExperienceShrine_3")]
    Amenity_ExperienceShrine_3 = 0x000000c8,
    [Description("Amenity_StormreaverMemorial_3")]
    Amenity_StormreaverMemorial_3 = 0x000000c9,
    [Description("Amenity_ExperienceShrine_4")]
    Amenity_ExperienceShrine_4 = 0x000000ca,
    [Description("Amenity_StormreaverMemorial_4")]
    Amenity_StormreaverMemorial_4 = 0x000000cb,
    /// <summary>
    /// Amenity_ExperienceShrine_5 at 0xcc (204) is the highest code, and any uint above it names no
    /// member. A new member needs an unused code, either past 0xcc or in one of the gaps.
    /// </summary>
    [Description("Amenity_ExperienceShrine_5")]
    Amenity_ExperienceShrine_5 = 0x000000cc,
}
