/*
 * Maps raw 32-bit path trait numbers to named members, each tagged with a DescriptionAttribute
 * whose text equals its identifier, so reading the description by reflection gives the same string
 * as ToString() on a named value. The uint base lets an unsigned number be cast straight in with
 * no sign change. Named values are 0, then 13 through 71 with holes. A cast from any other number
 * still succeeds but gives an unnamed value: Enum.IsDefined returns false for it, and ToString()
 * prints the digits, so a raw 56 prints as "56".
 */
namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The attribute attaches one uint number to the whole type, apart from the member values. Member
/// numbers must not be renumbered, because a stored raw 14 reads back as Rogue_DarkBlade only while
/// that pairing stays as written.
/// </summary>
[Properties.EnumSource(0x2300027Bu)]
public enum PathTraitType : uint
{
    /// <summary>
    /// Undef is 0, so default(PathTraitType), an unset field and a new array slot all read as Undef
    /// rather than as an unnamed value. Values 1 through 12 have no member.
    /// </summary>
    [System.ComponentModel.Description("Undef")]
    Undef = 0,
    /// <summary>
    /// Every number from 13 to 54 has exactly one member. A raw value in that range is therefore
    /// always named, while outside it each number has to be checked on its own.
    /// </summary>
    [System.ComponentModel.Description("Bard_VirtuosooftheSword")]
    Bard_VirtuosooftheSword = 13, // 0x0000000D
    [System.ComponentModel.Description("Rogue_DarkBlade")]
    Rogue_DarkBlade = 14, // 0x0000000E
    [System.ComponentModel.Description("Wizard_IngeniousSage")]
    Wizard_IngeniousSage = 15, // 0x0000000F
    [System.ComponentModel.Description("Bard_Spellsinger")]
    Bard_Spellsinger = 16, // 0x00000010
    [System.ComponentModel.Description("Cleric_FontofHealing")]
    Cleric_FontofHealing = 17, // 0x00000011
    [System.ComponentModel.Description("Fighter_WhirlwindFighter")]
    Fighter_WhirlwindFighter = 18, // 0x00000012
    [System.ComponentModel.Description("Sorcerer_VoiceofPower")]
    Sorcerer_VoiceofPower = 19, // 0x00000013
    [System.ComponentModel.Description("Ranger_DeepwoodSniper")]
    Ranger_DeepwoodSniper = 20, // 0x00000014
    [System.ComponentModel.Description("Paladin_Truthbringer")]
    Paladin_Truthbringer = 21, // 0x00000015
    [System.ComponentModel.Description("Artificer_Mastermaker")]
    Artificer_Mastermaker = 22, // 0x00000016
    [System.ComponentModel.Description("Monk_HenshinMystic")]
    Monk_HenshinMystic = 23, // 0x00000017
    [System.ComponentModel.Description("FavoredSoul_DivineAvenger")]
    FavoredSoul_DivineAvenger = 24, // 0x00000018
    [System.ComponentModel.Description("Paladin_MightyProtector")]
    Paladin_MightyProtector = 25, // 0x00000019
    [System.ComponentModel.Description("Artificer_ArcaneMarksman")]
    Artificer_ArcaneMarksman = 26, // 0x0000001A
    [System.ComponentModel.Description("Monk_NinjaSpy")]
    Monk_NinjaSpy = 27, // 0x0000001B
    [System.ComponentModel.Description("Barbarian_StormofKargon")]
    Barbarian_StormofKargon = 28, // 0x0000001C
    [System.ComponentModel.Description("Ranger_ArcaneArcher")]
    Ranger_ArcaneArcher = 29, // 0x0000001D
    [System.ComponentModel.Description("FavoredSoul_BeaconofHope")]
    FavoredSoul_BeaconofHope = 30, // 0x0000001E
    [System.ComponentModel.Description("Fighter_StalwartSoldier")]
    Fighter_StalwartSoldier = 31, // 0x0000001F
    [System.ComponentModel.Description("Ranger_Tempest")]
    Ranger_Tempest = 32, // 0x00000020
    [System.ComponentModel.Description("Sorcerer_ArcaneCannon")]
    Sorcerer_ArcaneCannon = 33, // 0x00000021
    [System.ComponentModel.Description("FavoredSoul_AngelofVengeance")]
    FavoredSoul_AngelofVengeance = 34, // 0x00000022
    [System.ComponentModel.Description("Wizard_Elementalist")]
    Wizard_Elementalist = 35, // 0x00000023
    [System.ComponentModel.Description("Fighter_VanguardWarrior")]
    Fighter_VanguardWarrior = 36, // 0x00000024
    [System.ComponentModel.Description("Rogue_MasterMechanic")]
    Rogue_MasterMechanic = 37, // 0x00000025
    [System.ComponentModel.Description("Monk_Shintao")]
    Monk_Shintao = 38, // 0x00000026
    [System.ComponentModel.Description("Paladin_FlameofJustice")]
    Paladin_FlameofJustice = 39, // 0x00000027
    [System.ComponentModel.Description("Barbarian_BastionoftheOutlands")]
    Barbarian_BastionoftheOutlands = 40, // 0x00000028
    [System.ComponentModel.Description("Cleric_ScourgeoftheUndead")]
    Cleric_ScourgeoftheUndead = 41, // 0x00000029
    [System.ComponentModel.Description("Barbarian_SavageoftheWild")]
    Barbarian_SavageoftheWild = 42, // 0x0000002A
    [System.ComponentModel.Description("Wizard_Necromancer")]
    Wizard_Necromancer = 43, // 0x0000002B
    [System.ComponentModel.Description("Artificer_RunicChampion")]
    Artificer_RunicChampion = 44, // 0x0000002C
    [System.ComponentModel.Description("Sorcerer_DynamicHand")]
    Sorcerer_DynamicHand = 45, // 0x0000002D
    [System.ComponentModel.Description("Bard_Warchanter")]
    Bard_Warchanter = 46, // 0x0000002E
    [System.ComponentModel.Description("Rogue_ThiefAcrobat")]
    Rogue_ThiefAcrobat = 47, // 0x0000002F
    [System.ComponentModel.Description("Cleric_WarpriestofSiberys")]
    Cleric_WarpriestofSiberys = 48, // 0x00000030
    [System.ComponentModel.Description("Monk_TwoHeadedHeron")]
    Monk_TwoHeadedHeron = 49, // 0x00000031
    [System.ComponentModel.Description("Monk_PathofShadow")]
    Monk_PathofShadow = 50, // 0x00000032
    [System.ComponentModel.Description("Monk_PathofLight")]
    Monk_PathofLight = 51, // 0x00000033
    [System.ComponentModel.Description("Druid_NaturesWarrior")]
    Druid_NaturesWarrior = 52, // 0x00000034
    [System.ComponentModel.Description("Druid_AspirantAdept")]
    Druid_AspirantAdept = 53, // 0x00000035
    [System.ComponentModel.Description("Druid_VerdantSeeker")]
    Druid_VerdantSeeker = 54, // 0x00000036
    /// <summary>
    /// From 55 on, the numbering has holes at 56, 63 and 69. A cast from any of those three gives
    /// an unnamed value.
    /// </summary>
    [System.ComponentModel.Description("Iconic_Bladeforged_Paladin")]
    Iconic_Bladeforged_Paladin = 55, // 0x00000037
    [System.ComponentModel.Description("Iconic_Shadarkai_Rogue")]
    Iconic_Shadarkai_Rogue = 57, // 0x00000039
    [System.ComponentModel.Description("Iconic_PurpleDragonKnight_Fighter")]
    Iconic_PurpleDragonKnight_Fighter = 58, // 0x0000003A
    [System.ComponentModel.Description("Iconic_Morninglord_Cleric")]
    Iconic_Morninglord_Cleric = 59, // 0x0000003B
    /// <summary>
    /// This member is 60 and is separate from Iconic_Bladeforged_Paladin at 55. The two compare
    /// unequal and carry different descriptions, despite the shared prefix.
    /// </summary>
    [System.ComponentModel.Description("Iconic_Bladeforged_Paladin_Repair")]
    Iconic_Bladeforged_Paladin_Repair = 60, // 0x0000003C
    /// <summary>
    /// Warlock_Path1 at 61 sits between Iconic members, so sorting by value does not keep members
    /// with the same prefix together.
    /// </summary>
    [System.ComponentModel.Description("Warlock_Path1")]
    Warlock_Path1 = 61, // 0x0000003D
    [System.ComponentModel.Description("Iconic_DeepGnome_Wizard_1")]
    Iconic_DeepGnome_Wizard_1 = 62, // 0x0000003E
    [System.ComponentModel.Description("Iconic_AasimarScourge_Ranger_1")]
    Iconic_AasimarScourge_Ranger_1 = 64, // 0x00000040
    [System.ComponentModel.Description("Iconic_TieflingScoundrel_Bard_1")]
    Iconic_TieflingScoundrel_Bard_1 = 65, // 0x00000041
    [System.ComponentModel.Description("Iconic_ShifterIconic_Barbarian_1")]
    Iconic_ShifterIconic_Barbarian_1 = 66, // 0x00000042
    [System.ComponentModel.Description("Iconic_TabaxiIconic_Monk_1")]
    Iconic_TabaxiIconic_Monk_1 = 67, // 0x00000043
    [System.ComponentModel.Description("Iconic_EladrinIconic_WildMage_1")]
    Iconic_EladrinIconic_WildMage_1 = 68, // 0x00000044
    [System.ComponentModel.Description("Iconic_DhampirIconic_DarkBargainer_1")]
    Iconic_DhampirIconic_DarkBargainer_1 = 70, // 0x00000046
    /// <summary>
    /// 71 is the highest named value; any larger raw number casts to an unnamed value.
    /// </summary>
    [System.ComponentModel.Description("Iconic_DuergarIconic_Soulcarver_1")]
    Iconic_DuergarIconic_Soulcarver_1 = 71, // 0x00000047
}
