/*
 * Maps fixed 32-bit unsigned identifiers to named scene entries and pairs each value with a
 * Description string that repeats the member name exactly. Every value lies between 0x10000001 and
 * 0x1000011D, so all share the high part 0x10000000 and differ only in the low bits. The list is
 * sparse, with unassigned numbers between many entries. The type has no methods. Code holding a
 * raw uint turns it into this enum with a cast, and code that needs text reads either the member
 * name or its DescriptionAttribute, which give the same string for every member here.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The EnumSource attribute, from the CalroZo.Sdk.Properties namespace imported above, tags the
/// whole type with one fixed hexadecimal number that is not among the member values. It belongs to
/// the type rather than to any entry, so adding, removing or renumbering members does not touch it.
/// </summary>
[EnumSource(0x23000054)]
public enum UISceneEntity : uint
{
    /// <summary>
    /// The underlying type is uint, so no member can be negative. Camera_1 is the lowest value:
    /// 0x10000001, which is 268435457 in decimal (0x10000000 is 268435456, plus 1). No member has
    /// the value 0, so default(UISceneEntity) is an unnamed value: ToString gives "0" and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    [Description("Camera_1")]
    Camera_1 = 0x10000001,
    /// <summary>
    /// After Camera_2 the fifteen numbers 0x10000003 through 0x10000011 are unassigned. Casting one
    /// of them, for example (UISceneEntity)0x10000005, still compiles and runs, but ToString then
    /// returns the decimal number "268435461" instead of a name, and Enum.IsDefined returns false.
    /// </summary>
    [Description("Camera_2")]
    Camera_2 = 0x10000002,
    /// <summary>
    /// CharGenCameraHead and CharGenCameraFull take the adjacent values 0x12 and 0x13. Like the
    /// next two entries, they have no Camera_ prefix. Their Description text still equals the
    /// member name character for character.
    /// </summary>
    [Description("CharGenCameraHead")]
    CharGenCameraHead = 0x10000012,
    [Description("CharGenCameraFull")]
    CharGenCameraFull = 0x10000013,
    /// <summary>
    /// CharGenAvatar at 0x10000014 is followed by a single unassigned value, 0x15, before
    /// TargetDefaultCamera at 0x16.
    /// </summary>
    [Description("CharGenAvatar")]
    CharGenAvatar = 0x10000014,
    /// <summary>
    /// The values 0x17, 0x18 and 0x19 are unassigned, so the run of Camera_ prefixed entries starts
    /// at 0x1A.
    /// </summary>
    [Description("TargetDefaultCamera")]
    TargetDefaultCamera = 0x10000016,
    /// <summary>
    /// From here on names follow Camera_ plus a category word such as Monster, Avatar, NPC, Weapon,
    /// Int, Door, Item, Equipment or St. Members stay in strictly ascending value order down to the
    /// end of the list.
    /// </summary>
    [Description("Camera_Monster_slime")]
    Camera_Monster_slime = 0x1000001A,
    [Description("Camera_Monster_Elemental")]
    Camera_Monster_Elemental = 0x1000001B,
    [Description("Camera_Avatar_Dwarf")]
    Camera_Avatar_Dwarf = 0x1000001C,
    [Description("Camera_Monster_worg")]
    Camera_Monster_worg = 0x1000001D,
    [Description("Camera_Monster_troglodyte")]
    Camera_Monster_troglodyte = 0x1000001E,
    [Description("Camera_Monster_irondefender")]
    Camera_Monster_irondefender = 0x1000001F,
    [Description("Camera_Monster_imp")]
    Camera_Monster_imp = 0x10000020,
    /// <summary>
    /// The value 0x10000021 between Camera_Monster_imp (0x20) and Camera_Monster_thraak (0x22) is
    /// unassigned.
    /// </summary>
    [Description("Camera_Monster_thraak")]
    Camera_Monster_thraak = 0x10000022,
    [Description("Camera_Monster_zombie")]
    Camera_Monster_zombie = 0x10000023,
    /// <summary>
    /// Categories are interleaved by value. Camera_Avatar_Human at 0x24 sits between two Monster
    /// entries, so only the name, not any numeric range, tells which category an entry belongs to.
    /// </summary>
    [Description("Camera_Avatar_Human")]
    Camera_Avatar_Human = 0x10000024,
    [Description("Camera_NPC_pig")]
    Camera_NPC_pig = 0x10000025,
    [Description("Camera_Monster_spider")]
    Camera_Monster_spider = 0x10000026,
    [Description("Camera_Monster_spider_baby")]
    Camera_Monster_spider_baby = 0x10000027,
    [Description("Camera_Monster_ogre")]
    Camera_Monster_ogre = 0x10000028,
    [Description("Camera_Monster_BugBear")]
    Camera_Monster_BugBear = 0x10000029,
    [Description("Camera_Avatar_Warforged")]
    Camera_Avatar_Warforged = 0x1000002A,
    [Description("Camera_Monster_skull")]
    Camera_Monster_skull = 0x1000002B,
    [Description("Camera_Monster_Ghoul")]
    Camera_Monster_Ghoul = 0x1000002C,
    [Description("Camera_Monster_Beholder")]
    Camera_Monster_Beholder = 0x1000002D,
    [Description("Camera_Avatar_Halfling")]
    Camera_Avatar_Halfling = 0x1000002E,
    [Description("Camera_Monster_scorpion")]
    Camera_Monster_scorpion = 0x1000002F,
    [Description("Camera_Monster_kobold")]
    Camera_Monster_kobold = 0x10000030,
    [Description("Camera_Monster_FleshRender")]
    Camera_Monster_FleshRender = 0x10000031,
    [Description("Camera_Monster_minotaur")]
    Camera_Monster_minotaur = 0x10000032,
    [Description("Camera_Monster_troll")]
    Camera_Monster_troll = 0x10000033,
    [Description("Camera_Monster_Hellhound")]
    Camera_Monster_Hellhound = 0x10000034,
    [Description("Camera_Monster_wraith")]
    Camera_Monster_wraith = 0x10000035,
    [Description("Camera_Monster_wolf")]
    Camera_Monster_wolf = 0x10000036,
    [Description("Camera_Monster_Gargoyle")]
    Camera_Monster_Gargoyle = 0x10000037,
    [Description("Camera_Monster_wight")]
    Camera_Monster_wight = 0x10000038,
    [Description("Camera_Monster_Dog")]
    Camera_Monster_Dog = 0x10000039,
    [Description("Camera_Monster_rustmonster")]
    Camera_Monster_rustmonster = 0x1000003A,
    [Description("Camera_Monster_hobgoblin")]
    Camera_Monster_hobgoblin = 0x1000003B,
    [Description("Camera_Monster_Drow_Scorpion")]
    Camera_Monster_Drow_Scorpion = 0x1000003C,
    [Description("Camera_Monster_spectre")]
    Camera_Monster_spectre = 0x1000003D,
    [Description("Camera_Monster_skeleton")]
    Camera_Monster_skeleton = 0x1000003E,
    [Description("Camera_Avatar_Elf")]
    Camera_Avatar_Elf = 0x1000003F,
    [Description("Camera_Monster_Golem")]
    Camera_Monster_Golem = 0x10000040,
    [Description("Camera_Monster_Giant")]
    Camera_Monster_Giant = 0x10000041,
    /// <summary>
    /// The skeleton variants use consecutive values 0x42 through 0x49, but not in name order. The
    /// _xl and plain forms alternate, so Camera_Monster_skeleton_shield_xl is 0x42 while
    /// Camera_Monster_skeleton_shield is 0x48.
    /// </summary>
    [Description("Camera_Monster_skeleton_shield_xl")]
    Camera_Monster_skeleton_shield_xl = 0x10000042,
    [Description("Camera_Monster_skeleton_warrior")]
    Camera_Monster_skeleton_warrior = 0x10000043,
    [Description("Camera_Monster_skeleton_warrior_xl")]
    Camera_Monster_skeleton_warrior_xl = 0x10000044,
    [Description("Camera_Monster_skeleton_vexxer_xl")]
    Camera_Monster_skeleton_vexxer_xl = 0x10000045,
    [Description("Camera_Monster_skeleton_vexxer")]
    Camera_Monster_skeleton_vexxer = 0x10000046,
    [Description("Camera_Monster_skeleton_mage_xl")]
    Camera_Monster_skeleton_mage_xl = 0x10000047,
    [Description("Camera_Monster_skeleton_shield")]
    Camera_Monster_skeleton_shield = 0x10000048,
    [Description("Camera_Monster_skeleton_mage")]
    Camera_Monster_skeleton_mage = 0x10000049,
    /// <summary>
    /// The NPC runs use consecutive values, but the digit in the name is not the low part of the
    /// value. Camera_NPC_Warforged_1 is 0x1000004A, and _2, _3 and _4 follow at 0x4B, 0x4C and
    /// 0x4D.
    /// </summary>
    [Description("Camera_NPC_Warforged_1")]
    Camera_NPC_Warforged_1 = 0x1000004A,
    [Description("Camera_NPC_Warforged_2")]
    Camera_NPC_Warforged_2 = 0x1000004B,
    [Description("Camera_NPC_Warforged_3")]
    Camera_NPC_Warforged_3 = 0x1000004C,
    [Description("Camera_NPC_Warforged_4")]
    Camera_NPC_Warforged_4 = 0x1000004D,
    [Description("Camera_NPC_Dwarf_1")]
    Camera_NPC_Dwarf_1 = 0x1000004E,
    [Description("Camera_NPC_Dwarf_2")]
    Camera_NPC_Dwarf_2 = 0x1000004F,
    [Description("Camera_NPC_Dwarf_3")]
    Camera_NPC_Dwarf_3 = 0x10000050,
    [Description("Camera_NPC_Dwarf_4")]
    Camera_NPC_Dwarf_4 = 0x10000051,
    [Description("Camera_NPC_Human_1")]
    Camera_NPC_Human_1 = 0x10000052,
    [Description("Camera_NPC_Human_2")]
    Camera_NPC_Human_2 = 0x10000053,
    [Description("Camera_NPC_Human_3")]
    Camera_NPC_Human_3 = 0x10000054,
    [Description("Camera_NPC_Human_4")]
    Camera_NPC_Human_4 = 0x10000055,
    [Description("Camera_NPC_Elf_1")]
    Camera_NPC_Elf_1 = 0x10000056,
    [Description("Camera_NPC_Elf_2")]
    Camera_NPC_Elf_2 = 0x10000057,
    [Description("Camera_NPC_Elf_3")]
    Camera_NPC_Elf_3 = 0x10000058,
    /// <summary>
    /// Camera_NPC_Halfling_1 at 0x59 falls between Camera_NPC_Elf_3 at 0x58 and Camera_NPC_Elf_4 at
    /// 0x5A. The list is sorted by value, not by name, so named runs can be split.
    /// </summary>
    [Description("Camera_NPC_Halfling_1")]
    Camera_NPC_Halfling_1 = 0x10000059,
    [Description("Camera_NPC_Elf_4")]
    Camera_NPC_Elf_4 = 0x1000005A,
    [Description("Camera_NPC_Halfling_2")]
    Camera_NPC_Halfling_2 = 0x1000005B,
    [Description("Camera_NPC_Halfling_3")]
    Camera_NPC_Halfling_3 = 0x1000005C,
    [Description("Camera_NPC_Halfling_4")]
    Camera_NPC_Halfling_4 = 0x1000005D,
    [Description("Camera_NPC_Human_Female_1")]
    Camera_NPC_Human_Female_1 = 0x1000005E,
    [Description("Camera_NPC_Human_Female_2")]
    Camera_NPC_Human_Female_2 = 0x1000005F,
    [Description("Camera_NPC_Human_Female_3")]
    Camera_NPC_Human_Female_3 = 0x10000060,
    [Description("Camera_NPC_Human_Female_4")]
    Camera_NPC_Human_Female_4 = 0x10000061,
    /// <summary>
    /// Entries prefixed Weapon, Int, Door and Item start here. They are also interleaved by value:
    /// Camera_Int_ControlBox at 0x63 sits between Camera_Weapon_Small at 0x62 and
    /// Camera_Weapon_Large at 0x64.
    /// </summary>
    [Description("Camera_Weapon_Small")]
    Camera_Weapon_Small = 0x10000062,
    [Description("Camera_Int_ControlBox")]
    Camera_Int_ControlBox = 0x10000063,
    [Description("Camera_Weapon_Large")]
    Camera_Weapon_Large = 0x10000064,
    [Description("Camera_Int_FloorPuzzle")]
    Camera_Int_FloorPuzzle = 0x10000065,
    [Description("Camera_Door_Standard")]
    Camera_Door_Standard = 0x10000066,
    [Description("Camera_Weapon_TwoHand")]
    Camera_Weapon_TwoHand = 0x10000067,
    [Description("Camera_Item_Bag")]
    Camera_Item_Bag = 0x10000068,
    [Description("Camera_Weapon_Medium")]
    Camera_Weapon_Medium = 0x10000069,
    [Description("Camera_Weapon_Bow")]
    Camera_Weapon_Bow = 0x1000006A,
    [Description("Camera_Item_Gem")]
    Camera_Item_Gem = 0x1000006B,
    [Description("Camera_Int_Chest")]
    Camera_Int_Chest = 0x1000006C,
    /// <summary>
    /// The value 0x1000006D is unassigned.
    /// </summary>
    [Description("Camera_Int_Lever_WallMounted")]
    Camera_Int_Lever_WallMounted = 0x1000006E,
    /// <summary>
    /// Camera_int_SignalRune has a lowercase "int", unlike the Camera_Int_ entries around it, and
    /// its Description repeats that casing. Enum.Parse without ignoreCase is case sensitive, so
    /// "Camera_Int_SignalRune" would not parse to this member.
    /// </summary>
    [Description("Camera_int_SignalRune")]
    Camera_int_SignalRune = 0x1000006F,
    [Description("Camera_Door_Wide")]
    Camera_Door_Wide = 0x10000070,
    [Description("Camera_Door_Tall")]
    Camera_Door_Tall = 0x10000071,
    /// <summary>
    /// The values 0x10000072 and 0x10000073 are unassigned.
    /// </summary>
    [Description("Camera_Monster_hellhound_greater")]
    Camera_Monster_hellhound_greater = 0x10000074,
    [Description("Camera_Monster_slime_huge")]
    Camera_Monster_slime_huge = 0x10000075,
    [Description("Camera_Monster_wolf_black")]
    Camera_Monster_wolf_black = 0x10000076,
    [Description("Camera_Monster_elemental_large")]
    Camera_Monster_elemental_large = 0x10000077,
    [Description("Camera_Monster_rustmonster_large")]
    Camera_Monster_rustmonster_large = 0x10000078,
    [Description("Camera_Monster_Dragon")]
    Camera_Monster_Dragon = 0x10000079,
    [Description("Camera_Monster_rustmonster_huge")]
    Camera_Monster_rustmonster_huge = 0x1000007A,
    [Description("Camera_Monster_Giant_Storm")]
    Camera_Monster_Giant_Storm = 0x1000007B,
    [Description("Camera_Monster_spider_queen")]
    Camera_Monster_spider_queen = 0x1000007C,
    [Description("Camera_Monster_elemental_greater")]
    Camera_Monster_elemental_greater = 0x1000007D,
    [Description("Camera_NPC_Halfling_Female_1")]
    Camera_NPC_Halfling_Female_1 = 0x1000007E,
    [Description("Camera_NPC_Halfling_Female_2")]
    Camera_NPC_Halfling_Female_2 = 0x1000007F,
    [Description("Camera_NPC_Halfling_Female_3")]
    Camera_NPC_Halfling_Female_3 = 0x10000080,
    [Description("Camera_NPC_Elf_Female_1")]
    Camera_NPC_Elf_Female_1 = 0x10000081,
    [Description("Camera_NPC_Elf_Female_2")]
    Camera_NPC_Elf_Female_2 = 0x10000082,
    [Description("Camera_NPC_Elf_Female_3")]
    Camera_NPC_Elf_Female_3 = 0x10000083,
    /// <summary>
    /// The ChargenAppearance entries spell "Chargen" with a lowercase g, while CharGenCameraHead,
    /// CharGenCameraFull and CharGenAvatar use "CharGen". A case-sensitive name match has to use
    /// the exact spelling of each member.
    /// </summary>
    [Description("Camera_Avatar_ChargenAppearance_Human")]
    Camera_Avatar_ChargenAppearance_Human = 0x10000084,
    [Description("Camera_Avatar_ChargenAppearance_Elf")]
    Camera_Avatar_ChargenAppearance_Elf = 0x10000085,
    [Description("Camera_Avatar_ChargenAppearance_Warforged")]
    Camera_Avatar_ChargenAppearance_Warforged = 0x10000086,
    [Description("Camera_Avatar_ChargenAppearance_Dwarf")]
    Camera_Avatar_ChargenAppearance_Dwarf = 0x10000087,
    [Description("Camera_Avatar_ChargenAppearance_Halfling")]
    Camera_Avatar_ChargenAppearance_Halfling = 0x10000088,
    [Description("Camera_Monster_Scorpion_Cave")]
    Camera_Monster_Scorpion_Cave = 0x10000089,
    [Description("Camera_Monster_Elemental_Air_Water")]
    Camera_Monster_Elemental_Air_Water = 0x1000008A,
    [Description("Camera_Monster_rustmonster_xlarge")]
    Camera_Monster_rustmonster_xlarge = 0x1000008B,
    [Description("Camera_Monster_Fleshrender_Giant")]
    Camera_Monster_Fleshrender_Giant = 0x1000008C,
    [Description("Camera_Monster_Elemental_Earth")]
    Camera_Monster_Elemental_Earth = 0x1000008D,
    [Description("Camera_Monster_Gargoyle_Titan")]
    Camera_Monster_Gargoyle_Titan = 0x1000008E,
    [Description("Camera_Monster_Golem_Greater")]
    Camera_Monster_Golem_Greater = 0x1000008F,
    [Description("Camera_Monster_Beholder_Elder")]
    Camera_Monster_Beholder_Elder = 0x10000090,
    [Description("Camera_Monster_Scorpion_Night")]
    Camera_Monster_Scorpion_Night = 0x10000091,
    [Description("Camera_Monster_Scorpion_Large")]
    Camera_Monster_Scorpion_Large = 0x10000092,
    /// <summary>
    /// Male and female variants are separate sequential numbers, not bits to combine. The enum has
    /// no Flags attribute, and OR-ing members gives unrelated or unnamed values: Camera_1 |
    /// Camera_2 is 0x10000003, which has no member.
    /// </summary>
    [Description("Camera_Avatar_Elf_Female")]
    Camera_Avatar_Elf_Female = 0x10000093,
    [Description("Camera_Monster_Spider_XLarge")]
    Camera_Monster_Spider_XLarge = 0x10000094,
    [Description("Camera_Monster_Zombie_Halfling")]
    Camera_Monster_Zombie_Halfling = 0x10000095,
    [Description("Camera_Monster_wolf_white")]
    Camera_Monster_wolf_white = 0x10000096,
    [Description("Camera_Monster_Scorpion_Desert")]
    Camera_Monster_Scorpion_Desert = 0x10000097,
    [Description("Camera_Monster_Elemental_Fire")]
    Camera_Monster_Elemental_Fire = 0x10000098,
    [Description("Camera_Monster_Scorpion_XLarge")]
    Camera_Monster_Scorpion_XLarge = 0x10000099,
    [Description("Camera_Monster_Scorpion_Fiendish")]
    Camera_Monster_Scorpion_Fiendish = 0x1000009A,
    [Description("Camera_Monster_elemental_earth_large")]
    Camera_Monster_elemental_earth_large = 0x1000009B,
    [Description("Camera_Avatar_Halfling_Female")]
    Camera_Avatar_Halfling_Female = 0x1000009C,
    [Description("Camera_Avatar_Human_Female")]
    Camera_Avatar_Human_Female = 0x1000009D,
    [Description("Camera_Monster_Scorpion_Vile")]
    Camera_Monster_Scorpion_Vile = 0x1000009E,
    [Description("Camera_Monster_Gargoyle_Granite")]
    Camera_Monster_Gargoyle_Granite = 0x1000009F,
    [Description("Camera_Monster_IronDefender_Greater")]
    Camera_Monster_IronDefender_Greater = 0x100000A0,
    [Description("Camera_Monster_Fleshrender_Duke")]
    Camera_Monster_Fleshrender_Duke = 0x100000A1,
    [Description("Camera_Monster_Vampire")]
    Camera_Monster_Vampire = 0x100000A2,
    [Description("Camera_Weapon_Bow_Short")]
    Camera_Weapon_Bow_Short = 0x100000A3,
    [Description("Camera_Weapon_Axe")]
    Camera_Weapon_Axe = 0x100000A4,
    [Description("Camera_Weapon_Axe_Hand")]
    Camera_Weapon_Axe_Hand = 0x100000A5,
    [Description("Camera_Weapon_Bow_Long")]
    Camera_Weapon_Bow_Long = 0x100000A6,
    [Description("Camera_Weapon_Axe_Great")]
    Camera_Weapon_Axe_Great = 0x100000A7,
    [Description("Camera_Monster_Zombie_XLarge")]
    Camera_Monster_Zombie_XLarge = 0x100000A8,
    [Description("Camera_Weapon_Club_Great")]
    Camera_Weapon_Club_Great = 0x100000A9,
    [Description("Camera_Weapon_Crossbow")]
    Camera_Weapon_Crossbow = 0x100000AA,
    [Description("Camera_Weapon_Hammer_Basic")]
    Camera_Weapon_Hammer_Basic = 0x100000AB,
    [Description("Camera_Weapon_Sword_Rapier")]
    Camera_Weapon_Sword_Rapier = 0x100000AC,
    [Description("Camera_Weapon_Hammer_War")]
    Camera_Weapon_Hammer_War = 0x100000AD,
    [Description("Camera_Weapon_Wand")]
    Camera_Weapon_Wand = 0x100000AE,
    [Description("Camera_Weapon_Sword_Great")]
    Camera_Weapon_Sword_Great = 0x100000AF,
    [Description("Camera_Weapon_Club_Basic")]
    Camera_Weapon_Club_Basic = 0x100000B0,
    /// <summary>
    /// The values from 0xA3 to 0xC5 interleave Weapon, Equipment, Monster and Item entries without
    /// gaps. For example, Camera_Monster_Spectre_Large at 0xB1 sits between
    /// Camera_Weapon_Club_Basic at 0xB0 and Camera_Equipment_Shield_Short at 0xB2.
    /// </summary>
    [Description("Camera_Monster_Spectre_Large")]
    Camera_Monster_Spectre_Large = 0x100000B1,
    [Description("Camera_Equipment_Shield_Short")]
    Camera_Equipment_Shield_Short = 0x100000B2,
    [Description("Camera_Monster_Troll_Rare_B")]
    Camera_Monster_Troll_Rare_B = 0x100000B3,
    [Description("Camera_Monster_Ogre_Elite")]
    Camera_Monster_Ogre_Elite = 0x100000B4,
    [Description("Camera_Equipment_Shield_Buckler")]
    Camera_Equipment_Shield_Buckler = 0x100000B5,
    [Description("Camera_Weapon_Kama")]
    Camera_Weapon_Kama = 0x100000B6,
    [Description("Camera_Weapon_Dart")]
    Camera_Weapon_Dart = 0x100000B7,
    [Description("Camera_Weapon_Quarterstaff")]
    Camera_Weapon_Quarterstaff = 0x100000B8,
    [Description("Camera_Weapon_Pick_Light")]
    Camera_Weapon_Pick_Light = 0x100000B9,
    [Description("Camera_Weapon_Pick_Heavy")]
    Camera_Weapon_Pick_Heavy = 0x100000BA,
    [Description("Camera_Weapon_Sword_Bastard")]
    Camera_Weapon_Sword_Bastard = 0x100000BB,
    [Description("Camera_Equipment_Shield_Long")]
    Camera_Equipment_Shield_Long = 0x100000BC,
    [Description("Camera_Weapon_Dagger")]
    Camera_Weapon_Dagger = 0x100000BD,
    [Description("Camera_Monster_Ogre_Chief")]
    Camera_Monster_Ogre_Chief = 0x100000BE,
    [Description("Camera_Equipment_Shield_Medium")]
    Camera_Equipment_Shield_Medium = 0x100000BF,
    [Description("Camera_Item_Scroll")]
    Camera_Item_Scroll = 0x100000C0,
    [Description("Camera_Weapon_Sword_Short")]
    Camera_Weapon_Sword_Short = 0x100000C1,
    [Description("Camera_Monster_Wraith_Greater")]
    Camera_Monster_Wraith_Greater = 0x100000C2,
    [Description("Camera_Weapon_Sword_Khopesh")]
    Camera_Weapon_Sword_Khopesh = 0x100000C3,
    [Description("Camera_Monster_Troll_Chief")]
    Camera_Monster_Troll_Chief = 0x100000C4,
    [Description("Camera_Weapon_Kukri")]
    Camera_Weapon_Kukri = 0x100000C5,
    [Description("Camera_Monster_Troll_Elite")]
    Camera_Monster_Troll_Elite = 0x100000C6,
    [Description("Camera_Item_Potion")]
    Camera_Item_Potion = 0x100000C7,
    [Description("Camera_Item_Instrument")]
    Camera_Item_Instrument = 0x100000C8,
    [Description("Camera_Door_Short")]
    Camera_Door_Short = 0x100000C9,
    [Description("Camera_Int_RestShrine")]
    Camera_Int_RestShrine = 0x100000CA,
    [Description("Camera_Int_RestShrine_Small")]
    Camera_Int_RestShrine_Small = 0x100000CB,
    [Description("Camera_Weapon_Sword_Falchion")]
    Camera_Weapon_Sword_Falchion = 0x100000CC,
    [Description("Camera_Int_Altar")]
    Camera_Int_Altar = 0x100000CD,
    [Description("Camera_Int_Altar_B")]
    Camera_Int_Altar_B = 0x100000CE,
    [Description("Camera_Int_Lever")]
    Camera_Int_Lever = 0x100000CF,
    [Description("Camera_Int_Sarcophagus")]
    Camera_Int_Sarcophagus = 0x100000D0,
    [Description("Camera_Int_Valve_WallMounted")]
    Camera_Int_Valve_WallMounted = 0x100000D1,
    /// <summary>
    /// The value 0x100000D2 is unassigned, so Camera_St_Sign_Tavern follows
    /// Camera_Int_Valve_WallMounted after a gap of one.
    /// </summary>
    [Description("Camera_St_Sign_Tavern")]
    Camera_St_Sign_Tavern = 0x100000D3,
    [Description("Camera_Door_Secret")]
    Camera_Door_Secret = 0x100000D4,
    [Description("Camera_Int_Old_Sullys_Grog_Cask")]
    Camera_Int_Old_Sullys_Grog_Cask = 0x100000D5,
    [Description("Camera_Int_Giant_Head")]
    Camera_Int_Giant_Head = 0x100000D6,
    [Description("Camera_Int_ControlPanel")]
    Camera_Int_ControlPanel = 0x100000D7,
    [Description("Camera_Int_Altar_DarkSix")]
    Camera_Int_Altar_DarkSix = 0x100000D8,
    [Description("Camera_Weapon_Axe_Throwing")]
    Camera_Weapon_Axe_Throwing = 0x100000D9,
    [Description("Camera_Monster_Lich")]
    Camera_Monster_Lich = 0x100000DA,
    [Description("Camera_Int_Crest")]
    Camera_Int_Crest = 0x100000DB,
    /// <summary>
    /// The values 0x100000DC and 0x100000DD are unassigned before this entry.
    /// </summary>
    [Description("Camera_Avatar_ChargenAppearance_Halfling_Female")]
    Camera_Avatar_ChargenAppearance_Halfling_Female = 0x100000DE,
    [Description("Camera_Avatar_ChargenAppearance_Human_Female")]
    Camera_Avatar_ChargenAppearance_Human_Female = 0x100000DF,
    [Description("Camera_Avatar_ChargenAppearance_Elf_Female")]
    Camera_Avatar_ChargenAppearance_Elf_Female = 0x100000E0,
    /// <summary>
    /// The values 0x100000E1 and 0x100000E2 are unassigned. The HalfElf and HalfOrc entries that
    /// follow mix ChargenAppearance and plain Avatar names in no fixed pattern.
    /// </summary>
    [Description("Camera_Avatar_ChargenAppearance_HalfElf_Female")]
    Camera_Avatar_ChargenAppearance_HalfElf_Female = 0x100000E3,
    [Description("Camera_Avatar_HalfOrc")]
    Camera_Avatar_HalfOrc = 0x100000E4,
    [Description("Camera_Avatar_ChargenAppearance_HalfElf")]
    Camera_Avatar_ChargenAppearance_HalfElf = 0x100000E5,
    [Description("Camera_Avatar_ChargenAppearance_HalfOrc_Female")]
    Camera_Avatar_ChargenAppearance_HalfOrc_Female = 0x100000E6,
    [Description("Camera_Avatar_HalfElf_Female")]
    Camera_Avatar_HalfElf_Female = 0x100000E7,
    [Description("Camera_Avatar_HalfOrc_Female")]
    Camera_Avatar_HalfOrc_Female = 0x100000E8,
    [Description("Camera_Avatar_ChargenAppearance_HalfOrc")]
    Camera_Avatar_ChargenAppearance_HalfOrc = 0x100000E9,
    [Description("Camera_Avatar_HalfElf")]
    Camera_Avatar_HalfElf = 0x100000EA,
    /// <summary>
    /// The six values 0xEB through 0xF0 are unassigned. The NPC names here spell "Halforc" with a
    /// lowercase o, while the Avatar entries above use "HalfOrc", so matching by name needs the
    /// exact form.
    /// </summary>
    [Description("Camera_NPC_Halforc_1")]
    Camera_NPC_Halforc_1 = 0x100000F1,
    [Description("Camera_NPC_Halforc_2")]
    Camera_NPC_Halforc_2 = 0x100000F2,
    [Description("Camera_NPC_Halforc_3")]
    Camera_NPC_Halforc_3 = 0x100000F3,
    [Description("Camera_Monster_Beholder_Miniboss")]
    Camera_Monster_Beholder_Miniboss = 0x100000F4,
    [Description("Camera_Weapon_Bow_Offcenter")]
    Camera_Weapon_Bow_Offcenter = 0x100000F5,
    [Description("Camera_Weapon_Offhand_Orb")]
    Camera_Weapon_Offhand_Orb = 0x100000F6,
    [Description("Camera_Weapon_RuneArm")]
    Camera_Weapon_RuneArm = 0x100000F7,
    /// <summary>
    /// The value 0x100000F8 is unassigned, so Camera_Avatar_Pet_Wolf comes one number after a gap.
    /// </summary>
    [Description("Camera_Avatar_Pet_Wolf")]
    Camera_Avatar_Pet_Wolf = 0x100000F9,
    [Description("Camera_Avatar_Pet_Spider")]
    Camera_Avatar_Pet_Spider = 0x100000FA,
    [Description("Camera_Avatar_ChargenAppearance_Gnome")]
    Camera_Avatar_ChargenAppearance_Gnome = 0x100000FB,
    [Description("Camera_Avatar_ChargenAppearance_Gnome_Female")]
    Camera_Avatar_ChargenAppearance_Gnome_Female = 0x100000FC,
    [Description("Camera_Avatar_Gnome_Female")]
    Camera_Avatar_Gnome_Female = 0x100000FD,
    [Description("Camera_Avatar_Gnome")]
    Camera_Avatar_Gnome = 0x100000FE,
    /// <summary>
    /// Camera_Avatar_ChargenAppearance_Dragonborn at 0x100000FF is the last value that fits in the
    /// low byte. The next member, 0x10000100, carries into the second byte. The low byte alone does
    /// not identify a member: Camera_1 at 0x10000001 and
    /// Camera_Avatar_ChargenAppearance_Dragonborn_Female at 0x10000101 both end in 0x01.
    /// </summary>
    [Description("Camera_Avatar_ChargenAppearance_Dragonborn")]
    Camera_Avatar_ChargenAppearance_Dragonborn = 0x100000FF,
    [Description("Camera_Avatar_Dragonborn_Female")]
    Camera_Avatar_Dragonborn_Female = 0x10000100,
    [Description("Camera_Avatar_ChargenAppearance_Dragonborn_Female")]
    Camera_Avatar_ChargenAppearance_Dragonborn_Female = 0x10000101,
    [Description("Camera_Avatar_Dragonborn")]
    Camera_Avatar_Dragonborn = 0x10000102,
    [Description("Camera_Avatar_ChargenAppearance_Aasimar_Female")]
    Camera_Avatar_ChargenAppearance_Aasimar_Female = 0x10000103,
    [Description("Camera_Avatar_ChargenAppearance_Aasimar")]
    Camera_Avatar_ChargenAppearance_Aasimar = 0x10000104,
    [Description("Camera_Avatar_Aasimar_Female")]
    Camera_Avatar_Aasimar_Female = 0x10000105,
    [Description("Camera_Avatar_Aasimar")]
    Camera_Avatar_Aasimar = 0x10000106,
    /// <summary>
    /// Values from 0x10000103 to 0x1000011D follow one another without gaps. Within each race
    /// group, the ChargenAppearance, plain Avatar, male and female forms appear in varying orders
    /// rather than a fixed pattern.
    /// </summary>
    [Description("Camera_Avatar_WildElf_Female")]
    Camera_Avatar_WildElf_Female = 0x10000107,
    [Description("Camera_Avatar_WildElf")]
    Camera_Avatar_WildElf = 0x10000108,
    /// <summary>
    /// Camera_Avatar_ChargenAppearance_Wildelf and its female form spell "Wildelf" with a lowercase
    /// e, while Camera_Avatar_WildElf and Camera_Avatar_WildElf_Female use "WildElf". Each
    /// Description repeats its own member's casing exactly.
    /// </summary>
    [Description("Camera_Avatar_ChargenAppearance_Wildelf")]
    Camera_Avatar_ChargenAppearance_Wildelf = 0x10000109,
    [Description("Camera_Avatar_ChargenAppearance_Wildelf_Female")]
    Camera_Avatar_ChargenAppearance_Wildelf_Female = 0x1000010A,
    [Description("Camera_Avatar_Tiefling")]
    Camera_Avatar_Tiefling = 0x1000010B,
    [Description("Camera_Avatar_Tiefling_Female")]
    Camera_Avatar_Tiefling_Female = 0x1000010C,
    [Description("Camera_Avatar_ChargenAppearance_Tiefling_Female")]
    Camera_Avatar_ChargenAppearance_Tiefling_Female = 0x1000010D,
    [Description("Camera_Avatar_ChargenAppearance_Tiefling")]
    Camera_Avatar_ChargenAppearance_Tiefling = 0x1000010E,
    [Description("Camera_Avatar_Shifter_Female")]
    Camera_Avatar_Shifter_Female = 0x1000010F,
    [Description("Camera_Avatar_ChargenAppearance_Shifter_Female")]
    Camera_Avatar_ChargenAppearance_Shifter_Female = 0x10000110,
    [Description("Camera_Avatar_ChargenAppearance_Shifter")]
    Camera_Avatar_ChargenAppearance_Shifter = 0x10000111,
    [Description("Camera_Avatar_Shifter")]
    Camera_Avatar_Shifter = 0x10000112,
    [Description("Camera_Avatar_ChargenAppearance_Tabaxi")]
    Camera_Avatar_ChargenAppearance_Tabaxi = 0x10000113,
    [Description("Camera_Avatar_Tabaxi")]
    Camera_Avatar_Tabaxi = 0x10000114,
    [Description("Camera_Avatar_Tabaxi_Female")]
    Camera_Avatar_Tabaxi_Female = 0x10000115,
    [Description("Camera_Avatar_ChargenAppearance_Tabaxi_Female")]
    Camera_Avatar_ChargenAppearance_Tabaxi_Female = 0x10000116,
    /// <summary>
    /// The Pixie and Redcap entries at 0x117 to 0x119 break the run of Avatar entries. NPC and
    /// Monster names continue to be assigned in the same single ascending sequence as the rest.
    /// </summary>
    [Description("Camera_NPC_Pixie_1")]
    Camera_NPC_Pixie_1 = 0x10000117,
    [Description("Camera_NPC_Pixie_Female_1")]
    Camera_NPC_Pixie_Female_1 = 0x10000118,
    [Description("Camera_Monster_Redcap")]
    Camera_Monster_Redcap = 0x10000119,
    [Description("Camera_Avatar_ChargenAppearance_Dhampir")]
    Camera_Avatar_ChargenAppearance_Dhampir = 0x1000011A,
    [Description("Camera_Avatar_ChargenAppearance_Dhampir_Female")]
    Camera_Avatar_ChargenAppearance_Dhampir_Female = 0x1000011B,
    [Description("Camera_Avatar_Dhampir_Female")]
    Camera_Avatar_Dhampir_Female = 0x1000011C,
    /// <summary>
    /// Camera_Avatar_Dhampir is the highest value, 0x1000011D, which is 268435741 in decimal
    /// (268435456 plus 285). It has no trailing comma, so a member added after it needs a comma on
    /// this line first. Its value must also be distinct, because two members with one value make
    /// ToString return either name.
    /// </summary>
    [Description("Camera_Avatar_Dhampir")]
    Camera_Avatar_Dhampir = 0x1000011D
}
