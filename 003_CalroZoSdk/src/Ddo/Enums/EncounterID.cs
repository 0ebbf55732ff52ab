/*
 * Declares a uint-backed enumeration that gives names to numeric codes from 0 up to 1008 and
 * attaches a System.ComponentModel Description to each member whose text repeats the member's own
 * name. Code that reads descriptions through reflection therefore gets the same string that
 * Enum.ToString returns for a named value. Every value is written out explicitly, and the values
 * rise strictly from the top of the listing to the bottom. They are not contiguous: many numbers
 * in the range have no member. A raw uint cast to this type may therefore match no name; the cast
 * still succeeds, but Enum.IsDefined returns false and ToString prints the decimal digits.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// The EnumSource argument is an unsigned 32-bit literal, which matches the uint underlying type
/// declared below. Every member value is a literal of its own, so changing this argument alters
/// only what the attribute stores and moves no member. No [Flags] attribute is present, so the
/// members are plain codes and not bits. Combining them with | gives unrelated results:
/// re_kf1_small_wolves_01 (5) | re_kf1_med_cormyr_vs_drow_01 (8) is 13, and 13 is
/// re_kf1_small_lostvillager_01.
/// </summary>
[EnumSource(587203235u)]
public enum EncounterID : uint
{
	/// <summary>
	/// Undef holds 0, which is also default(EncounterID). An uninitialised field, a fresh array
	/// element of this type, or a cast of 0u all land on this member. A test for "no value" that
	/// compares against default therefore sees Undef. If another member also took 0, two names
	/// would share the default, and ToString on that value would print only one of them, without
	/// saying which.
	/// </summary>
	[Description("Undef")]
	Undef = 0u,
	/// <summary>
	/// TestEncounter, TestEncounter2 and Prototype1 take the consecutive values 1, 2 and 3. The
	/// next member jumps to 5, so 4 has no name. Casting 4u gives an unnamed value: ToString
	/// returns "4", Enum.IsDefined returns false, and typeof(EncounterID).GetField("4") finds no
	/// field, so any Description lookup through that path has no attribute to read.
	/// </summary>
	[Description("TestEncounter")]
	TestEncounter = 1u,
	/// <summary>
	/// C# allows two members to share a value. If a new member reused a number already in this
	/// list, both names would convert to the same constant, and ToString on it would print only one
	/// of them, without saying which. Every value below is distinct, and new members need an unused
	/// number to keep names and values one-to-one.
	/// </summary>
	[Description("TestEncounter2")]
	TestEncounter2 = 2u,
	/// <summary>
	/// Reading a Description needs reflection. One route is to call GetField with the member name,
	/// then GetCustomAttribute&lt;DescriptionAttribute&gt; on the field, then read its Description
	/// property. Each Description here is the same text as its member name, so for named values
	/// that route gives the same result as calling ToString directly.
	/// </summary>
	[Description("Prototype1")]
	Prototype1 = 3u,
	/// <summary>
	/// The re_kf1_ members start here at 5. Values are written in hexadecimal up to 0x62 (98) and
	/// in decimal from 99 onward. The radix is only notation: 0x14u and 20u are the same constant,
	/// and the compiled enum keeps no trace of which form was used.
	/// </summary>
	[Description("re_kf1_small_wolves_01")]
	re_kf1_small_wolves_01 = 5u,
	/// <summary>
	/// Values 6, 7 and 8 follow 5 with no break. The next member jumps to 0xD (13), which leaves 9,
	/// 10, 11 and 12 without names.
	/// </summary>
	[Description("re_kf1_med_drow_demon_sacrifice_01")]
	re_kf1_med_drow_demon_sacrifice_01 = 6u,
	[Description("re_kf1_small_drow_party_01")]
	re_kf1_small_drow_party_01 = 7u,
	[Description("re_kf1_med_cormyr_vs_drow_01")]
	re_kf1_med_cormyr_vs_drow_01 = 8u,
	/// <summary>
	/// 0xDu is 13 and 0xFu below it is 15, so 14 has no name. Adding a member at a number that
	/// currently has none changes how that raw number converts to text, from the digits to the new
	/// name. It also makes Enum.IsDefined return true for that number.
	/// </summary>
	[Description("re_kf1_small_lostvillager_01")]
	re_kf1_small_lostvillager_01 = 0xDu,
	[Description("re_kf1_small_hag_deception_01")]
	re_kf1_small_hag_deception_01 = 0xFu,
	/// <summary>
	/// 0x10u is 16 and 0x11u is 17. The run continues to 0x12u (18) before the next break.
	/// </summary>
	[Description("re_kf1_med_villager_campsite_01")]
	re_kf1_med_villager_campsite_01 = 0x10u,
	[Description("re_kf1_small_drow_slaves_necro_priestess_01")]
	re_kf1_small_drow_slaves_necro_priestess_01 = 0x11u,
	/// <summary>
	/// re_kf1_custom_spawner is 0x12 (18), and the member after it is 0x14 (20), so 19 has no name.
	/// re_customspawner, much further down at 250, is a different member with a different spelling.
	/// Enum.Parse matches names exactly (case-sensitive unless ignoreCase is passed), so the two
	/// cannot be confused by name lookup.
	/// </summary>
	[Description("re_kf1_custom_spawner")]
	re_kf1_custom_spawner = 0x12u,
	/// <summary>
	/// From 0x14 (20) the values run without a break through 0x24 (36): each hex step of one is one
	/// decimal step. For example, 0x1A is 26 and 0x1F is 31.
	/// </summary>
	[Description("re_kf1_med_werewolf_deception_01")]
	re_kf1_med_werewolf_deception_01 = 0x14u,
	[Description("re_kf1_small_random_nature_standardforest")]
	re_kf1_small_random_nature_standardforest = 0x15u,
	[Description("re_kf1_med_random_nature_standardforest")]
	re_kf1_med_random_nature_standardforest = 0x16u,
	/// <summary>
	/// Despite its name, re_kf1_null is the ordinary nonzero value 0x17 (23), not Undef. A check
	/// against Undef or default(EncounterID) does not catch it. The same holds for re_ud1_city_null
	/// (87), re_castles_null (140) and re_null (189) further down; each is a separate constant.
	/// </summary>
	[Description("re_kf1_null")]
	re_kf1_null = 0x17u,
	[Description("re_kf1_small_dragonknights_collar_01")]
	re_kf1_small_dragonknights_collar_01 = 0x18u,
	[Description("re_kf1_small_drow_supplies_01")]
	re_kf1_small_drow_supplies_01 = 0x19u,
	/// <summary>
	/// This member's name uses "medium" where most neighbours use "med". Enum.Parse and
	/// Enum.TryParse match the exact member name, so text lookups must use the spelling shown. The
	/// Description repeats that same spelling.
	/// </summary>
	[Description("re_kf1_medium_undead_neighbors_01")]
	re_kf1_medium_undead_neighbors_01 = 0x1Au,
	[Description("re_kf1_med_random_drow_01")]
	re_kf1_med_random_drow_01 = 0x1Bu,
	[Description("re_kf1_med_random_drow_02")]
	re_kf1_med_random_drow_02 = 0x1Cu,
	/// <summary>
	/// 0x1D is 29. The run from 0x1B (27) through 0x24 (36) mixes "small" and "med" names in no
	/// fixed pattern, so the size word in a name cannot be worked out from the value's parity or
	/// position.
	/// </summary>
	[Description("re_kf1_med_random_nature_highlands_01")]
	re_kf1_med_random_nature_highlands_01 = 0x1Du,
	[Description("re_kf1_small_random_drow_01")]
	re_kf1_small_random_drow_01 = 0x1Eu,
	[Description("re_kf1_small_random_drow_02")]
	re_kf1_small_random_drow_02 = 0x1Fu,
	/// <summary>
	/// 0x20 is 32, the first value at or above 32 in this list. Casting values from here to the end
	/// of the enum to a signed int is still exact, because the largest value, 1008, is far below
	/// int.MaxValue.
	/// </summary>
	[Description("re_kf1_med_random_nature_deepforest_01")]
	re_kf1_med_random_nature_deepforest_01 = 0x20u,
	[Description("re_kf1_small_random_nature_deepforest_01")]
	re_kf1_small_random_nature_deepforest_01 = 0x21u,
	[Description("re_kf1_small_random_nature_wetlands_01")]
	re_kf1_small_random_nature_wetlands_01 = 0x22u,
	[Description("re_kf1_med_random_nature_wetlands_01")]
	re_kf1_med_random_nature_wetlands_01 = 0x23u,
	[Description("re_kf1_small_random_nature_highlands_01")]
	re_kf1_small_random_nature_highlands_01 = 0x24u,
	/// <summary>
	/// 0x26 is 38 and follows 0x24 (36), so 37 has no name. 0x27 (39) and 0x28 (40) follow without
	/// a break.
	/// </summary>
	[Description("re_kf1_med_nature_lightsout_01")]
	re_kf1_med_nature_lightsout_01 = 0x26u,
	[Description("re_kf1_med_drow_disturbance_01")]
	re_kf1_med_drow_disturbance_01 = 0x27u,
	[Description("re_kf1_med_drow_sabotage_supplies_01")]
	re_kf1_med_drow_sabotage_supplies_01 = 0x28u,
	/// <summary>
	/// re_prototype_dryad is 0x29 (41). It carries no re_kf1_ segment but still sits inside the
	/// numeric run of re_kf1_ members. Values grouped by name prefix are therefore not clean
	/// ranges.
	/// </summary>
	[Description("re_prototype_dryad")]
	re_prototype_dryad = 0x29u,
	/// <summary>
	/// 0x2E is 46 and follows 0x29 (41), so 42 through 45 have no names. 0x2F (47), 0x30 (48) and
	/// 0x31 (49) follow in order.
	/// </summary>
	[Description("re_kf1_random_wildlife_forest_01")]
	re_kf1_random_wildlife_forest_01 = 0x2Eu,
	[Description("re_kf1_random_wildlife_wetlands_01")]
	re_kf1_random_wildlife_wetlands_01 = 0x2Fu,
	[Description("re_kf1_small_bandits_werewolves_01")]
	re_kf1_small_bandits_werewolves_01 = 0x30u,
	[Description("re_kf1_small_injured_villager_potion_01")]
	re_kf1_small_injured_villager_potion_01 = 0x31u,
	/// <summary>
	/// 0x33 is 51 and follows 0x31 (49), so 50 has no name. 0x34 (52) and 0x35 (53) come next.
	/// </summary>
	[Description("re_kf1_med_tainted_dryads_01")]
	re_kf1_med_tainted_dryads_01 = 0x33u,
	[Description("re_kf1_small_bandits_villager_01")]
	re_kf1_small_bandits_villager_01 = 0x34u,
	[Description("re_kf1_med_angry_dryad_wildlife_01")]
	re_kf1_med_angry_dryad_wildlife_01 = 0x35u,
	/// <summary>
	/// 0x37 is 55 and follows 0x35 (53), so 54 has no name. 0x38 through 0x3B run 56 to 59 without
	/// a break.
	/// </summary>
	[Description("re_kf1_med_undead_necro_boss_01")]
	re_kf1_med_undead_necro_boss_01 = 0x37u,
	[Description("re_kf1_small_hag_boss_01")]
	re_kf1_small_hag_boss_01 = 0x38u,
	[Description("re_kf1_small_drow_priestess_boss_01")]
	re_kf1_small_drow_priestess_boss_01 = 0x39u,
	[Description("re_kf1_med_undead_heroes_01")]
	re_kf1_med_undead_heroes_01 = 0x3Au,
	[Description("re_kf1_med_drow_dragonknight_slaves_01")]
	re_kf1_med_drow_dragonknight_slaves_01 = 0x3Bu,
	/// <summary>
	/// 0x44 is 68 and follows 0x3B (59), so the eight values 60 through 67 have no names. The three
	/// capstone members take 68, 69 and 70 in a row.
	/// </summary>
	[Description("re_kf1_capstone_drow_miniboss_slavemaster")]
	re_kf1_capstone_drow_miniboss_slavemaster = 0x44u,
	[Description("re_kf1_capstone_drow_miniboss_necromancer")]
	re_kf1_capstone_drow_miniboss_necromancer = 0x45u,
	[Description("re_kf1_capstone_drow_miniboss_priestess")]
	re_kf1_capstone_drow_miniboss_priestess = 0x46u,
	/// <summary>
	/// 0x47 is 71. From here to 0x4E (78) the values run without a break: 0x48 is 72, 0x49 is 73,
	/// 0x4A is 74, 0x4B is 75, 0x4C is 76 and 0x4D is 77.
	/// </summary>
	[Description("re_kf1_random_wildlife_meadows_01")]
	re_kf1_random_wildlife_meadows_01 = 0x47u,
	[Description("re_kf1_med_purpleworm_01")]
	re_kf1_med_purpleworm_01 = 0x48u,
	[Description("re_kf1_greendragon_a")]
	re_kf1_greendragon_a = 0x49u,
	[Description("re_kf1_greendragon_b")]
	re_kf1_greendragon_b = 0x4Au,
	[Description("re_kf1_reddragon_a")]
	re_kf1_reddragon_a = 0x4Bu,
	/// <summary>
	/// re_kf1_random_undead_01 is 0x4C (76). The next two members, at 77 and 78, end the first
	/// block of re_kf1_ names. re_kf1_ members resume only at 107, after the re_ud1_city_ block.
	/// </summary>
	[Description("re_kf1_random_undead_01")]
	re_kf1_random_undead_01 = 0x4Cu,
	[Description("re_kf1_small_beartraps")]
	re_kf1_small_beartraps = 0x4Du,
	[Description("re_kf1_med_beartraps")]
	re_kf1_med_beartraps = 0x4Eu,
	/// <summary>
	/// The re_ud1_city_ members start at 0x51 (81), after 0x4E (78), so 79 and 80 have no names.
	/// This block runs in hex to 0x62 (98) and then in decimal from 99 to 106.
	/// </summary>
	[Description("re_ud1_city_small_szind_melee_01")]
	re_ud1_city_small_szind_melee_01 = 0x51u,
	[Description("re_ud1_city_small_szind_caster_01")]
	re_ud1_city_small_szind_caster_01 = 0x52u,
	[Description("re_ud1_city_small_szind_caster_02")]
	re_ud1_city_small_szind_caster_02 = 0x53u,
	/// <summary>
	/// The waypoint_guards _01 and _02 members take 84 and 85. The numeric suffix in a name is part
	/// of the identifier only; the enum does not compute anything from it.
	/// </summary>
	[Description("re_ud1_city_small_szind_waypoint_guards_01")]
	re_ud1_city_small_szind_waypoint_guards_01 = 0x54u,
	[Description("re_ud1_city_small_szind_waypoint_guards_02")]
	re_ud1_city_small_szind_waypoint_guards_02 = 0x55u,
	[Description("re_ud1_city_small_szind_melee_02")]
	re_ud1_city_small_szind_melee_02 = 0x56u,
	/// <summary>
	/// re_ud1_city_null is 0x57 (87). Like the other null-named members it is a real nonzero code,
	/// separate from Undef.
	/// </summary>
	[Description("re_ud1_city_null")]
	re_ud1_city_null = 0x57u,
	/// <summary>
	/// 0x58 is 88 and 0x59 is 89. The next member, guards _03, takes 0x5C (92), so 90 and 91 have
	/// no names even though the guards series continues by name.
	/// </summary>
	[Description("re_ud1_city_med_entrance_guards_01")]
	re_ud1_city_med_entrance_guards_01 = 0x58u,
	[Description("re_ud1_city_med_entrance_guards_02")]
	re_ud1_city_med_entrance_guards_02 = 0x59u,
	/// <summary>
	/// 0x5C is 92, right after 89 in the listing. Any code that derives a member from its neighbour
	/// by adding 1 breaks here: (EncounterID)(89 + 1) is unnamed, not
	/// re_ud1_city_med_entrance_guards_03.
	/// </summary>
	[Description("re_ud1_city_med_entrance_guards_03")]
	re_ud1_city_med_entrance_guards_03 = 0x5Cu,
	/// <summary>
	/// The dunrobar waypoint guards _02, _03 and _01 take 93, 94 and 95. Sorting these members by
	/// value and sorting them by name give different sequences, so sort by whichever one consuming
	/// code actually needs.
	/// </summary>
	[Description("re_ud1_city_small_dunrobar_waypoint_guards_02")]
	re_ud1_city_small_dunrobar_waypoint_guards_02 = 0x5Du,
	[Description("re_ud1_city_small_dunrobar_waypoint_guards_03")]
	re_ud1_city_small_dunrobar_waypoint_guards_03 = 0x5Eu,
	[Description("re_ud1_city_small_dunrobar_waypoint_guards_01")]
	re_ud1_city_small_dunrobar_waypoint_guards_01 = 0x5Fu,
	/// <summary>
	/// The inner entrance guards _01, _02 and _03 take 0x60 (96), 0x61 (97) and 0x62 (98). Here the
	/// suffix order and the value order agree. 0x62 is the last hex literal in the enum.
	/// </summary>
	[Description("re_ud1_city_med_inner_entrance_guards_01")]
	re_ud1_city_med_inner_entrance_guards_01 = 0x60u,
	[Description("re_ud1_city_med_inner_entrance_guards_02")]
	re_ud1_city_med_inner_entrance_guards_02 = 0x61u,
	[Description("re_ud1_city_med_inner_entrance_guards_03")]
	re_ud1_city_med_inner_entrance_guards_03 = 0x62u,
	/// <summary>
	/// 99 is the first value written in decimal. The avithoul waypoint guards _02 and _03 take 99
	/// and 100, while _01 comes later at 106. So the _01 of this series has the highest value of
	/// the three.
	/// </summary>
	[Description("re_ud1_city_small_avithoul_waypoint_guards_02")]
	re_ud1_city_small_avithoul_waypoint_guards_02 = 99u,
	[Description("re_ud1_city_small_avithoul_waypoint_guards_03")]
	re_ud1_city_small_avithoul_waypoint_guards_03 = 100u,
	[Description("re_ud1_city_small_ziggurat_entrance_01")]
	re_ud1_city_small_ziggurat_entrance_01 = 101u,
	[Description("re_ud1_city_small_ziggurat_entrance_02")]
	re_ud1_city_small_ziggurat_entrance_02 = 102u,
	[Description("re_ud1_city_small_ziggurat_entrance_03")]
	re_ud1_city_small_ziggurat_entrance_03 = 103u,
	/// <summary>
	/// The two "waves" members take 104 and 105 and sit between the ziggurat entrances (101 to 103)
	/// and avithoul guards _01 (106). The values keep rising by one through this stretch.
	/// </summary>
	[Description("re_ud1_city_small_waves_spider_swarm")]
	re_ud1_city_small_waves_spider_swarm = 104u,
	[Description("re_ud1_city_small_waves_slave_revolt")]
	re_ud1_city_small_waves_slave_revolt = 105u,
	[Description("re_ud1_city_small_avithoul_waypoint_guards_01")]
	re_ud1_city_small_avithoul_waypoint_guards_01 = 106u,
	/// <summary>
	/// re_kf1_ names resume at 107, directly after the last re_ud1_city_ member at 106. A check
	/// such as "value between 5 and 78 means re_kf1_" would miss 107 through 123. Test the name
	/// prefix, not a numeric range, when grouping members.
	/// </summary>
	[Description("re_kf1_med_undead_wave_amaunator_01")]
	re_kf1_med_undead_wave_amaunator_01 = 107u,
	[Description("re_kf1_random_bandits_01")]
	re_kf1_random_bandits_01 = 108u,
	[Description("re_kf1_random_bandit_werewolves_01")]
	re_kf1_random_bandit_werewolves_01 = 109u,
	[Description("re_kf1_small_medusa_miniboss_01")]
	re_kf1_small_medusa_miniboss_01 = 110u,
	[Description("re_kf1_small_werewolf_boss_01")]
	re_kf1_small_werewolf_boss_01 = 111u,
	/// <summary>
	/// From 107 to 135 every value has a member, so casts of any uint in that range give a named
	/// value.
	/// </summary>
	[Description("re_kf1_small_villagers_found_treasure_01")]
	re_kf1_small_villagers_found_treasure_01 = 112u,
	[Description("re_kf1_med_villager_rescue_vendor_01")]
	re_kf1_med_villager_rescue_vendor_01 = 113u,
	[Description("re_kf1_med_bickering_priestesses_01")]
	re_kf1_med_bickering_priestesses_01 = 114u,
	[Description("re_kf1_small_dragonknights_ghosts_01")]
	re_kf1_small_dragonknights_ghosts_01 = 115u,
	[Description("re_kf1_med_wizards_close_portal_01")]
	re_kf1_med_wizards_close_portal_01 = 116u,
	[Description("re_kf1_med_amaunator_darkening_ritual_01")]
	re_kf1_med_amaunator_darkening_ritual_01 = 117u,
	[Description("re_kf1_med_trapped_druid_01")]
	re_kf1_med_trapped_druid_01 = 118u,
	[Description("re_kf1_med_corrupted_dryads_01")]
	re_kf1_med_corrupted_dryads_01 = 119u,
	[Description("re_kf1_med_wizards_hag_prize_01")]
	re_kf1_med_wizards_hag_prize_01 = 120u,
	[Description("re_kf1_med_priestess_sacrifice_01")]
	re_kf1_med_priestess_sacrifice_01 = 121u,
	[Description("re_kf1_small_mostly_dead_knight_01")]
	re_kf1_small_mostly_dead_knight_01 = 122u,
	[Description("re_kf1_random_dryads_wildlife_01")]
	re_kf1_random_dryads_wildlife_01 = 123u,
	/// <summary>
	/// The re_castles_ members start at 124 and continue by one to 135.
	/// re_kf1_random_dryads_wildlife_01 at 123 sits right before them with no break.
	/// </summary>
	[Description("re_castles_small_boss_woodwoad")]
	re_castles_small_boss_woodwoad = 124u,
	[Description("re_castles_small_boss_werewolf")]
	re_castles_small_boss_werewolf = 125u,
	[Description("re_castles_small_halforc_sorc")]
	re_castles_small_halforc_sorc = 126u,
	[Description("re_castles_small_tree")]
	re_castles_small_tree = 127u,
	[Description("re_castles_small_bandits_search")]
	re_castles_small_bandits_search = 128u,
	[Description("re_castles_small_boss_druid")]
	re_castles_small_boss_druid = 129u,
	[Description("re_castles_med_trader_cart")]
	re_castles_med_trader_cart = 130u,
	[Description("re_castles_small_boss_spectre")]
	re_castles_small_boss_spectre = 131u,
	[Description("re_castles_med_werewolf_wavebattle")]
	re_castles_med_werewolf_wavebattle = 132u,
	[Description("re_castles_small_boss_bandit")]
	re_castles_small_boss_bandit = 133u,
	[Description("re_castles_small_boss_spider")]
	re_castles_small_boss_spider = 134u,
	[Description("re_castles_med_shadow_summoners")]
	re_castles_med_shadow_summoners = 135u,
	/// <summary>
	/// re_castles_null is 140, after 135, so 136 through 139 have no names. The next member is 145,
	/// so 141 through 144 have no names either.
	/// </summary>
	[Description("re_castles_null")]
	re_castles_null = 140u,
	/// <summary>
	/// 145 through 154 run without a break and finish the re_castles_ block.
	/// re_castles_med_yuanti_2 at 154 is the last member with that prefix.
	/// </summary>
	[Description("re_castles_small_nature_01")]
	re_castles_small_nature_01 = 145u,
	[Description("re_castles_med_bandits_01")]
	re_castles_med_bandits_01 = 146u,
	[Description("re_castles_med_nature_01")]
	re_castles_med_nature_01 = 147u,
	[Description("re_castles_med_road_01")]
	re_castles_med_road_01 = 148u,
	[Description("re_castles_med_beartraps")]
	re_castles_med_beartraps = 149u,
	[Description("re_castles_small_critters")]
	re_castles_small_critters = 150u,
	[Description("re_castles_small_bandits_01")]
	re_castles_small_bandits_01 = 151u,
	[Description("re_castles_small_road_01")]
	re_castles_small_road_01 = 152u,
	[Description("re_castles_med_yuanti_1")]
	re_castles_med_yuanti_1 = 153u,
	[Description("re_castles_med_yuanti_2")]
	re_castles_med_yuanti_2 = 154u,
	/// <summary>
	/// The re_gh_landscape_ members start at 157, after 154, so 155 and 156 have no names. They run
	/// without a break to 181.
	/// </summary>
	[Description("re_gh_landscape_med_patrol_01_stormseye")]
	re_gh_landscape_med_patrol_01_stormseye = 157u,
	[Description("re_gh_landscape_med_patrol_02")]
	re_gh_landscape_med_patrol_02 = 158u,
	[Description("re_gh_landscape_med_giant_skeletons")]
	re_gh_landscape_med_giant_skeletons = 159u,
	[Description("re_gh_landscape_small_orc_hunting_party")]
	re_gh_landscape_small_orc_hunting_party = 160u,
	[Description("re_gh_landscape_small_patrol_troll")]
	re_gh_landscape_small_patrol_troll = 161u,
	/// <summary>
	/// The "rare" members from 162 to 168 are ordinary values next to the patrol members. The enum
	/// itself marks no member as rare; the word is only part of each name.
	/// </summary>
	[Description("re_gh_landscape_rare_giant_cloud_tank")]
	re_gh_landscape_rare_giant_cloud_tank = 162u,
	[Description("re_gh_landscape_rare_giant_hill_seer")]
	re_gh_landscape_rare_giant_hill_seer = 163u,
	[Description("re_gh_landscape_rare_giant_stone_tank")]
	re_gh_landscape_rare_giant_stone_tank = 164u,
	[Description("re_gh_landscape_rare_giant_fire_slugger")]
	re_gh_landscape_rare_giant_fire_slugger = 165u,
	[Description("re_gh_landscape_rare_giant_fire_sorc")]
	re_gh_landscape_rare_giant_fire_sorc = 166u,
	[Description("re_gh_landscape_rare_orc_barbarian")]
	re_gh_landscape_rare_orc_barbarian = 167u,
	[Description("re_gh_landscape_rare_giant_cloud_wiz")]
	re_gh_landscape_rare_giant_cloud_wiz = 168u,
	[Description("re_gh_landscape_med_brawnpits_01")]
	re_gh_landscape_med_brawnpits_01 = 169u,
	/// <summary>
	/// The dragon members take 170 and 171, and the green ones come later at 180 and 181. Values
	/// inside a prefix group are not sorted by name, so code that lists "all dragons" must match on
	/// names, not on a value range.
	/// </summary>
	[Description("re_gh_landscape_large_dragon_white_01")]
	re_gh_landscape_large_dragon_white_01 = 170u,
	[Description("re_gh_landscape_large_dragon_red_01")]
	re_gh_landscape_large_dragon_red_01 = 171u,
	[Description("re_gh_landscape_med_patrol_01_stormsfist")]
	re_gh_landscape_med_patrol_01_stormsfist = 172u,
	[Description("re_gh_landscape_med_patrol_01_stormsheart")]
	re_gh_landscape_med_patrol_01_stormsheart = 173u,
	[Description("re_gh_landscape_med_patrol_02_stormseye")]
	re_gh_landscape_med_patrol_02_stormseye = 174u,
	[Description("re_gh_landscape_small_patrol_01_stormsheart")]
	re_gh_landscape_small_patrol_01_stormsheart = 175u,
	[Description("re_gh_landscape_small_patrol_01_stormsfist")]
	re_gh_landscape_small_patrol_01_stormsfist = 176u,
	[Description("re_gh_landscape_small_patrol_01_stormseye")]
	re_gh_landscape_small_patrol_01_stormseye = 177u,
	[Description("re_gh_landscape_small_camp_random_hobgoblins_01")]
	re_gh_landscape_small_camp_random_hobgoblins_01 = 178u,
	[Description("re_gh_landscape_small_camp_random_aurum_01")]
	re_gh_landscape_small_camp_random_aurum_01 = 179u,
	[Description("re_gh_landscape_large_dragon_green_01")]
	re_gh_landscape_large_dragon_green_01 = 180u,
	[Description("re_gh_landscape_large_dragon_green_02")]
	re_gh_landscape_large_dragon_green_02 = 181u,
	/// <summary>
	/// re_sh_landscape_med_harpy_01 is 182 and sits between the last re_gh_landscape_ member (181)
	/// and the first re_wheloon_ member (183). The re_sh_landscape_ prefix appears again from 211
	/// onward.
	/// </summary>
	[Description("re_sh_landscape_med_harpy_01")]
	re_sh_landscape_med_harpy_01 = 182u,
	/// <summary>
	/// The re_wheloon_ members start at 183. Their values are spread across many non-adjacent
	/// stretches up to 413, mixed with re_sh_landscape_ members.
	/// </summary>
	[Description("re_wheloon_med_criminals_natives_01")]
	re_wheloon_med_criminals_natives_01 = 183u,
	[Description("re_wheloon_med_criminals_natives_03")]
	re_wheloon_med_criminals_natives_03 = 184u,
	[Description("re_wheloon_small_animals_01")]
	re_wheloon_small_animals_01 = 185u,
	[Description("re_wheloon_med_criminals_01")]
	re_wheloon_med_criminals_01 = 186u,
	[Description("re_wheloon_med_criminals_02")]
	re_wheloon_med_criminals_02 = 187u,
	[Description("re_wheloon_med_criminals_03")]
	re_wheloon_med_criminals_03 = 188u,
	/// <summary>
	/// re_null is 189, a normal nonzero code and not Undef. The member after it is 191, so 190 has
	/// no name.
	/// </summary>
	[Description("re_null")]
	re_null = 189u,
	[Description("re_wheloon_med_criminals_traps")]
	re_wheloon_med_criminals_traps = 191u,
	[Description("re_wheloon_small_criminals_01")]
	re_wheloon_small_criminals_01 = 192u,
	[Description("re_wheloon_small_criminals_02")]
	re_wheloon_small_criminals_02 = 193u,
	/// <summary>
	/// 195 follows 193, so 194 has no name. Then 196 through 200 run by one.
	/// </summary>
	[Description("re_wheloon_med_animals_01")]
	re_wheloon_med_animals_01 = 195u,
	[Description("re_wheloon_small_criminals_03")]
	re_wheloon_small_criminals_03 = 196u,
	[Description("re_wheloon_small_criminals_natives_01")]
	re_wheloon_small_criminals_natives_01 = 197u,
	[Description("re_wheloon_small_criminals_traps")]
	re_wheloon_small_criminals_traps = 198u,
	[Description("re_wheloon_small_criminals_natives_03")]
	re_wheloon_small_criminals_natives_03 = 199u,
	[Description("re_wheloon_small_criminals_roof_01")]
	re_wheloon_small_criminals_roof_01 = 200u,
	/// <summary>
	/// 202 follows 200, so 201 has no name. 204 then follows 202, so 203 has no name either.
	/// </summary>
	[Description("re_wheloon_med_criminals_roof_01")]
	re_wheloon_med_criminals_roof_01 = 202u,
	[Description("re_wheloon_small_criminals_roof_gargoyles")]
	re_wheloon_small_criminals_roof_gargoyles = 204u,
	[Description("re_wheloon_med_criminals_roof_gargoyles")]
	re_wheloon_med_criminals_roof_gargoyles = 205u,
	/// <summary>
	/// 206 through 209 run by one. The following member is 211, so 210 has no name.
	/// </summary>
	[Description("re_wheloon_small_breakables_01")]
	re_wheloon_small_breakables_01 = 206u,
	[Description("re_wheloon_med_breakables_01")]
	re_wheloon_med_breakables_01 = 207u,
	[Description("re_wheloon_small_shadowfell_01")]
	re_wheloon_small_shadowfell_01 = 208u,
	[Description("re_wheloon_med_shadowfell_01")]
	re_wheloon_med_shadowfell_01 = 209u,
	/// <summary>
	/// The re_sh_landscape_ members restart at 211. 216 follows 214, so 215 has no name.
	/// </summary>
	[Description("re_sh_landscape_small_mountainlion_01")]
	re_sh_landscape_small_mountainlion_01 = 211u,
	[Description("re_sh_landscape_med_satyr_01")]
	re_sh_landscape_med_satyr_01 = 212u,
	[Description("re_sh_landscape_small_dryad_01")]
	re_sh_landscape_small_dryad_01 = 213u,
	[Description("re_sh_landscape_med_ice_elemental_01")]
	re_sh_landscape_med_ice_elemental_01 = 214u,
	[Description("re_sh_landscape_med_patrol_01")]
	re_sh_landscape_med_patrol_01 = 216u,
	[Description("re_sh_landscape_med_patrol_02")]
	re_sh_landscape_med_patrol_02 = 217u,
	[Description("re_sh_landscape_med_patrol_03")]
	re_sh_landscape_med_patrol_03 = 218u,
	[Description("re_sh_landscape_med_patrol_04")]
	re_sh_landscape_med_patrol_04 = 219u,
	[Description("re_sh_landscape_med_base_01")]
	re_sh_landscape_med_base_01 = 220u,
	[Description("re_sh_landscape_med_camp_01")]
	re_sh_landscape_med_camp_01 = 221u,
	[Description("re_sh_landscape_med_scout_01")]
	re_sh_landscape_med_scout_01 = 222u,
	[Description("re_sh_landscape_med_camp_02")]
	re_sh_landscape_med_camp_02 = 223u,
	/// <summary>
	/// 226 follows 223, so 224 and 225 have no names. These two shadowfell howlers members take 226
	/// and 227.
	/// </summary>
	[Description("re_wheloon_small_shadowfell_howlers_01")]
	re_wheloon_small_shadowfell_howlers_01 = 226u,
	[Description("re_wheloon_med_shadowfell_howlers_01")]
	re_wheloon_med_shadowfell_howlers_01 = 227u,
	[Description("re_sh_landscape_med_winterwolves_01")]
	re_sh_landscape_med_winterwolves_01 = 228u,
	[Description("re_sh_landscape_med_griffon_01")]
	re_sh_landscape_med_griffon_01 = 229u,
	/// <summary>
	/// The shar members take 230 to 235 in the order _01 med, _03 small, _02 med, _03 med, _01
	/// small, _02 small. The suffixes do not follow the values.
	/// </summary>
	[Description("re_wheloon_med_shar_01")]
	re_wheloon_med_shar_01 = 230u,
	[Description("re_wheloon_small_shar_03")]
	re_wheloon_small_shar_03 = 231u,
	[Description("re_wheloon_med_shar_02")]
	re_wheloon_med_shar_02 = 232u,
	[Description("re_wheloon_med_shar_03")]
	re_wheloon_med_shar_03 = 233u,
	[Description("re_wheloon_small_shar_01")]
	re_wheloon_small_shar_01 = 234u,
	[Description("re_wheloon_small_shar_02")]
	re_wheloon_small_shar_02 = 235u,
	[Description("re_wheloon_small_shadowfell_02")]
	re_wheloon_small_shadowfell_02 = 236u,
	[Description("re_wheloon_med_shadowfell_02")]
	re_wheloon_med_shadowfell_02 = 237u,
	/// <summary>
	/// The re_sh_ambush_ members start at 238. 241 follows 239, so 240 has no name, and 244 follows
	/// 242, so 243 has no name.
	/// </summary>
	[Description("re_sh_ambush_mimic")]
	re_sh_ambush_mimic = 238u,
	[Description("re_sh_ambush_dryad")]
	re_sh_ambush_dryad = 239u,
	[Description("re_sh_ambush_generic_01")]
	re_sh_ambush_generic_01 = 241u,
	[Description("re_sh_ambush_generic_02")]
	re_sh_ambush_generic_02 = 242u,
	[Description("re_sh_ambush_archers")]
	re_sh_ambush_archers = 244u,
	[Description("re_sh_ambush_pittrap")]
	re_sh_ambush_pittrap = 245u,
	[Description("re_sh_ambush_giant")]
	re_sh_ambush_giant = 246u,
	[Description("re_sh_ambush_trap_01")]
	re_sh_ambush_trap_01 = 247u,
	[Description("re_sh_ambush_trap_02")]
	re_sh_ambush_trap_02 = 248u,
	[Description("re_sh_landscape_large_camp_03")]
	re_sh_landscape_large_camp_03 = 249u,
	/// <summary>
	/// re_customspawner is 250. It is a separate constant from re_kf1_custom_spawner (18); the two
	/// differ in value and in spelling, so each must be named exactly.
	/// </summary>
	[Description("re_customspawner")]
	re_customspawner = 250u,
	[Description("re_wheloon_small_lizardmen_01")]
	re_wheloon_small_lizardmen_01 = 251u,
	[Description("re_wheloon_med_lizardmen_01")]
	re_wheloon_med_lizardmen_01 = 252u,
	/// <summary>
	/// 265 follows 252, so the twelve values 253 through 264 have no names. This is the widest run
	/// of unnamed values after 60 through 67.
	/// </summary>
	[Description("re_wheloon_small_shadowfell_shadarkai_02")]
	re_wheloon_small_shadowfell_shadarkai_02 = 265u,
	[Description("re_wheloon_small_morninglord_01")]
	re_wheloon_small_morninglord_01 = 266u,
	[Description("re_wheloon_med_rare_shadarkai")]
	re_wheloon_med_rare_shadarkai = 267u,
	[Description("re_wheloon_med_rare_animated")]
	re_wheloon_med_rare_animated = 268u,
	[Description("re_wheloon_med_rare_netherese")]
	re_wheloon_med_rare_netherese = 269u,
	/// <summary>
	/// 271 follows 269, so 270 has no name. 274 follows 271, so 272 and 273 have no names. 276
	/// follows 274, so 275 has no name.
	/// </summary>
	[Description("re_wheloon_small_shadowfell_shades_01")]
	re_wheloon_small_shadowfell_shades_01 = 271u,
	[Description("re_wheloon_small_shadowfell_shades_02")]
	re_wheloon_small_shadowfell_shades_02 = 274u,
	[Description("re_wheloon_med_rare_nightcrawler")]
	re_wheloon_med_rare_nightcrawler = 276u,
	[Description("re_wheloon_med_rare_rogue")]
	re_wheloon_med_rare_rogue = 277u,
	/// <summary>
	/// From 276 onward the re_wheloon_ values run by one without a break up to 314, then
	/// re_sh_landscape_ takes over at 315.
	/// </summary>
	[Description("re_wheloon_med_shadowfell_shades_01")]
	re_wheloon_med_shadowfell_shades_01 = 278u,
	[Description("re_wheloon_med_shadowfell_puppeteers_01")]
	re_wheloon_med_shadowfell_puppeteers_01 = 279u,
	[Description("re_wheloon_med_rare_lizardfolk")]
	re_wheloon_med_rare_lizardfolk = 280u,
	[Description("re_wheloon_small_rare_gargoyle")]
	re_wheloon_small_rare_gargoyle = 281u,
	[Description("re_wheloon_med_shadowfell_shades_02")]
	re_wheloon_med_shadowfell_shades_02 = 282u,
	[Description("re_wheloon_med_shadowfell_puppeteers_02")]
	re_wheloon_med_shadowfell_puppeteers_02 = 283u,
	[Description("re_wheloon_small_shadowfell_hags_01")]
	re_wheloon_small_shadowfell_hags_01 = 284u,
	[Description("re_wheloon_med_shadowfell_puppeteers_03")]
	re_wheloon_med_shadowfell_puppeteers_03 = 285u,
	[Description("re_wheloon_med_shadowfell_puppeteers_04")]
	re_wheloon_med_shadowfell_puppeteers_04 = 286u,
	[Description("re_wheloon_small_rare_shade")]
	re_wheloon_small_rare_shade = 287u,
	[Description("re_wheloon_med_netherese_01")]
	re_wheloon_med_netherese_01 = 288u,
	[Description("re_wheloon_med_shadowfell_puppeteers_05")]
	re_wheloon_med_shadowfell_puppeteers_05 = 289u,
	[Description("re_wheloon_med_morninglord_02")]
	re_wheloon_med_morninglord_02 = 290u,
	[Description("re_wheloon_med_rare_beholder")]
	re_wheloon_med_rare_beholder = 291u,
	[Description("re_wheloon_med_netherese_02")]
	re_wheloon_med_netherese_02 = 292u,
	[Description("re_wheloon_med_rare_priestess")]
	re_wheloon_med_rare_priestess = 293u,
	[Description("re_wheloon_med_netherese_03")]
	re_wheloon_med_netherese_03 = 294u,
	[Description("re_wheloon_med_shadowfell_hags_01")]
	re_wheloon_med_shadowfell_hags_01 = 295u,
	[Description("re_wheloon_small_breakables_02")]
	re_wheloon_small_breakables_02 = 296u,
	[Description("re_wheloon_med_netherese_traps")]
	re_wheloon_med_netherese_traps = 297u,
	[Description("re_wheloon_small_netherese_traps")]
	re_wheloon_small_netherese_traps = 298u,
	[Description("re_wheloon_small_shadowfell_puppeteers_01")]
	re_wheloon_small_shadowfell_puppeteers_01 = 299u,
	[Description("re_wheloon_med_rare_thug")]
	re_wheloon_med_rare_thug = 300u,
	[Description("re_wheloon_med_shadowfell_shadarkai_01")]
	re_wheloon_med_shadowfell_shadarkai_01 = 301u,
	[Description("re_wheloon_small_shadowfell_puppeteers_02")]
	re_wheloon_small_shadowfell_puppeteers_02 = 302u,
	[Description("re_wheloon_med_shadowfell_shadarkai_02")]
	re_wheloon_med_shadowfell_shadarkai_02 = 303u,
	[Description("re_wheloon_small_shadowfell_puppeteers_03")]
	re_wheloon_small_shadowfell_puppeteers_03 = 304u,
	[Description("re_wheloon_small_rare_hag")]
	re_wheloon_small_rare_hag = 305u,
	[Description("re_wheloon_med_breakables_02")]
	re_wheloon_med_breakables_02 = 306u,
	[Description("re_wheloon_small_netherese_01")]
	re_wheloon_small_netherese_01 = 307u,
	[Description("re_wheloon_small_shadowfell_puppeteers_04")]
	re_wheloon_small_shadowfell_puppeteers_04 = 308u,
	[Description("re_wheloon_small_netherese_02")]
	re_wheloon_small_netherese_02 = 309u,
	[Description("re_wheloon_small_shadowfell_puppeteers_05")]
	re_wheloon_small_shadowfell_puppeteers_05 = 310u,
	[Description("re_wheloon_small_netherese_03")]
	re_wheloon_small_netherese_03 = 311u,
	[Description("re_wheloon_small_shadowfell_shadarkai_01")]
	re_wheloon_small_shadowfell_shadarkai_01 = 312u,
	[Description("re_wheloon_med_shadowfell_roof_gargoyles")]
	re_wheloon_med_shadowfell_roof_gargoyles = 313u,
	[Description("re_wheloon_small_shadowfell_roof_gargoyles")]
	re_wheloon_small_shadowfell_roof_gargoyles = 314u,
	/// <summary>
	/// 315 through 322 are re_sh_landscape_ members. Both med_harpy_fake here and
	/// med_ice_elemental_fake at 414 are ordinary members whose names happen to end in "fake".
	/// </summary>
	[Description("re_sh_landscape_med_harpy_fake")]
	re_sh_landscape_med_harpy_fake = 315u,
	[Description("re_sh_landscape_medium_dryad_02")]
	re_sh_landscape_medium_dryad_02 = 316u,
	[Description("re_sh_landscape_large_dryad_03")]
	re_sh_landscape_large_dryad_03 = 317u,
	[Description("re_sh_landscape_medium_mountainlion_02")]
	re_sh_landscape_medium_mountainlion_02 = 318u,
	[Description("re_sh_landscape_med_harpy_ambush")]
	re_sh_landscape_med_harpy_ambush = 319u,
	[Description("re_sh_landscape_large_satyr_dance")]
	re_sh_landscape_large_satyr_dance = 320u,
	[Description("re_sh_landscape_med_random_nature_deepforest")]
	re_sh_landscape_med_random_nature_deepforest = 321u,
	[Description("re_sh_landscape_small_random_nature_deepforest")]
	re_sh_landscape_small_random_nature_deepforest = 322u,
	/// <summary>
	/// The three "heroic" members take 323, 324 and 325. The suffix is only part of the name;
	/// nothing in this enum ties these members to their counterparts without it.
	/// </summary>
	[Description("re_wheloon_small_rare_shade_heroic")]
	re_wheloon_small_rare_shade_heroic = 323u,
	[Description("re_wheloon_med_rare_stalker_heroic")]
	re_wheloon_med_rare_stalker_heroic = 324u,
	[Description("re_wheloon_med_rare_puppeteer_heroic")]
	re_wheloon_med_rare_puppeteer_heroic = 325u,
	[Description("re_wheloon_small_netherese_04")]
	re_wheloon_small_netherese_04 = 326u,
	/// <summary>
	/// 326 through 337 run by one and mix re_wheloon_ sizes and families. Code that needs every
	/// "_04" member must match on the name, since they sit at 326, 327, 328, 330 and 332.
	/// </summary>
	[Description("re_wheloon_small_shar_04")]
	re_wheloon_small_shar_04 = 327u,
	[Description("re_wheloon_med_shar_04")]
	re_wheloon_med_shar_04 = 328u,
	[Description("re_wheloon_small_shadowfell_hags_02")]
	re_wheloon_small_shadowfell_hags_02 = 329u,
	[Description("re_wheloon_med_criminals_04")]
	re_wheloon_med_criminals_04 = 330u,
	[Description("re_wheloon_med_criminals_05")]
	re_wheloon_med_criminals_05 = 331u,
	[Description("re_wheloon_med_netherese_04")]
	re_wheloon_med_netherese_04 = 332u,
	[Description("re_wheloon_med_shadowfell_hags_02")]
	re_wheloon_med_shadowfell_hags_02 = 333u,
	[Description("re_wheloon_small_criminals_04")]
	re_wheloon_small_criminals_04 = 334u,
	[Description("re_wheloon_small_criminals_05")]
	re_wheloon_small_criminals_05 = 335u,
	[Description("re_wheloon_med_shadowfell_puppeteers_06")]
	re_wheloon_med_shadowfell_puppeteers_06 = 336u,
	[Description("re_wheloon_small_shadowfell_puppeteers_06")]
	re_wheloon_small_shadowfell_puppeteers_06 = 337u,
	/// <summary>
	/// The re_sh_landscape_ random members take 338 to 355, and each value has a member. The "med"
	/// and "small" variants alternate irregularly rather than in fixed pairs.
	/// </summary>
	[Description("re_sh_landscape_med_random_forest_roadside")]
	re_sh_landscape_med_random_forest_roadside = 338u,
	[Description("re_sh_landscape_med_random_forest_rocky")]
	re_sh_landscape_med_random_forest_rocky = 339u,
	[Description("re_sh_landscape_small_random_forest_rocky")]
	re_sh_landscape_small_random_forest_rocky = 340u,
	[Description("re_sh_landscape_small_random_forest_roadside")]
	re_sh_landscape_small_random_forest_roadside = 341u,
	[Description("re_sh_landscape_med_random_forest_open")]
	re_sh_landscape_med_random_forest_open = 342u,
	[Description("re_sh_landscape_small_random_forest_open")]
	re_sh_landscape_small_random_forest_open = 343u,
	[Description("re_sh_landscape_med_random_camp")]
	re_sh_landscape_med_random_camp = 344u,
	[Description("re_sh_landscape_small_random_camp")]
	re_sh_landscape_small_random_camp = 345u,
	[Description("re_sh_landscape_med_random_ascent_normal")]
	re_sh_landscape_med_random_ascent_normal = 346u,
	[Description("re_sh_landscape_med_random_ascent_roadside")]
	re_sh_landscape_med_random_ascent_roadside = 347u,
	[Description("re_sh_landscape_small_random_ascent_normal")]
	re_sh_landscape_small_random_ascent_normal = 348u,
	[Description("re_sh_landscape_small_random_ascent_roadside")]
	re_sh_landscape_small_random_ascent_roadside = 349u,
	[Description("re_sh_landscape_small_random_glacier_roadside")]
	re_sh_landscape_small_random_glacier_roadside = 350u,
	[Description("re_sh_landscape_med_random_glacier_normal")]
	re_sh_landscape_med_random_glacier_normal = 351u,
	[Description("re_sh_landscape_small_random_glacier_normal")]
	re_sh_landscape_small_random_glacier_normal = 352u,
	[Description("re_sh_landscape_med_random_glacier_roadside")]
	re_sh_landscape_med_random_glacier_roadside = 353u,
	[Description("re_sh_landscape_med_random_fort")]
	re_sh_landscape_med_random_fort = 354u,
	[Description("re_sh_landscape_small_random_fort")]
	re_sh_landscape_small_random_fort = 355u,
	/// <summary>
	/// 356 through 360 are the fort members. small_fort_trapped_supplies (357) and
	/// med_fort_trapped_supplies (358) are adjacent, but small_fort_supplies and med_fort_supplies
	/// appear much later at 416 and 417.
	/// </summary>
	[Description("re_sh_landscape_med_fort_01")]
	re_sh_landscape_med_fort_01 = 356u,
	[Description("re_sh_landscape_small_fort_trapped_supplies")]
	re_sh_landscape_small_fort_trapped_supplies = 357u,
	[Description("re_sh_landscape_med_fort_trapped_supplies")]
	re_sh_landscape_med_fort_trapped_supplies = 358u,
	[Description("re_sh_landscape_med_fort_02")]
	re_sh_landscape_med_fort_02 = 359u,
	[Description("re_sh_landscape_med_fort_03")]
	re_sh_landscape_med_fort_03 = 360u,
	/// <summary>
	/// The assassin _03, _04 and _05 members take 361, 362 and 364, with med_shar_sacrifice_01 at
	/// 363 between them. 367 then follows 364, so 365 and 366 have no names.
	/// </summary>
	[Description("re_wheloon_small_assassin_03")]
	re_wheloon_small_assassin_03 = 361u,
	[Description("re_wheloon_small_assassin_04")]
	re_wheloon_small_assassin_04 = 362u,
	[Description("re_wheloon_med_shar_sacrifice_01")]
	re_wheloon_med_shar_sacrifice_01 = 363u,
	[Description("re_wheloon_small_assassin_05")]
	re_wheloon_small_assassin_05 = 364u,
	[Description("re_wheloon_med_food_01")]
	re_wheloon_med_food_01 = 367u,
	[Description("re_wheloon_med_mimic_01")]
	re_wheloon_med_mimic_01 = 368u,
	[Description("re_wheloon_small_food_01")]
	re_wheloon_small_food_01 = 369u,
	/// <summary>
	/// assassin _01 is 370 and _02 is 372, both higher than _03 to _05 above. So suffix order again
	/// differs from value order.
	/// </summary>
	[Description("re_wheloon_small_assassin_01")]
	re_wheloon_small_assassin_01 = 370u,
	[Description("re_wheloon_small_food_02")]
	re_wheloon_small_food_02 = 371u,
	[Description("re_wheloon_small_assassin_02")]
	re_wheloon_small_assassin_02 = 372u,
	[Description("re_wheloon_med_dog_01")]
	re_wheloon_med_dog_01 = 373u,
	[Description("re_wheloon_med_dog_02")]
	re_wheloon_med_dog_02 = 374u,
	[Description("re_wheloon_small_cormyrean_01")]
	re_wheloon_small_cormyrean_01 = 375u,
	[Description("re_wheloon_small_cormyrean_02")]
	re_wheloon_small_cormyrean_02 = 376u,
	[Description("re_wheloon_small_dom_01")]
	re_wheloon_small_dom_01 = 377u,
	[Description("re_wheloon_small_special_item_01")]
	re_wheloon_small_special_item_01 = 378u,
	[Description("re_wheloon_med_oriphaun_01")]
	re_wheloon_med_oriphaun_01 = 379u,
	[Description("re_wheloon_small_thoven_01")]
	re_wheloon_small_thoven_01 = 380u,
	[Description("re_wheloon_med_shadows_01")]
	re_wheloon_med_shadows_01 = 381u,
	[Description("re_wheloon_med_wizard_01")]
	re_wheloon_med_wizard_01 = 382u,
	[Description("re_wheloon_med_shade_01")]
	re_wheloon_med_shade_01 = 383u,
	[Description("re_wheloon_small_hag_01")]
	re_wheloon_small_hag_01 = 384u,
	[Description("re_wheloon_small_nil_01")]
	re_wheloon_small_nil_01 = 385u,
	[Description("re_wheloon_med_rescue_01")]
	re_wheloon_med_rescue_01 = 386u,
	[Description("re_wheloon_med_rescue_02")]
	re_wheloon_med_rescue_02 = 387u,
	[Description("re_wheloon_small_chase_01")]
	re_wheloon_small_chase_01 = 388u,
	[Description("re_wheloon_med_puppet_01")]
	re_wheloon_med_puppet_01 = 389u,
	/// <summary>
	/// 390 and 391 are re_sh_landscape_ members. The next member is 394, so 392 and 393 have no
	/// names.
	/// </summary>
	[Description("re_sh_landscape_large_bait_stump")]
	re_sh_landscape_large_bait_stump = 390u,
	[Description("re_sh_landscape_med_story_poacher")]
	re_sh_landscape_med_story_poacher = 391u,
	[Description("re_sh_landscape_small_random_ascent_upper")]
	re_sh_landscape_small_random_ascent_upper = 394u,
	[Description("re_sh_landscape_med_random_ascent_upper")]
	re_sh_landscape_med_random_ascent_upper = 395u,
	[Description("re_wheloon_small_shadowfell_beholders_01")]
	re_wheloon_small_shadowfell_beholders_01 = 396u,
	[Description("re_wheloon_med_shadowfell_beholders_01")]
	re_wheloon_med_shadowfell_beholders_01 = 397u,
	[Description("re_sh_landscape_large_dragon_white")]
	re_sh_landscape_large_dragon_white = 398u,
	[Description("re_sh_landscape_large_dragon_red")]
	re_sh_landscape_large_dragon_red = 399u,
	[Description("re_sh_landscape_med_rare_ice_elemental")]
	re_sh_landscape_med_rare_ice_elemental = 400u,
	[Description("re_sh_landscape_med_rare_harpy")]
	re_sh_landscape_med_rare_harpy = 401u,
	[Description("re_sh_landscape_med_rare_griffon")]
	re_sh_landscape_med_rare_griffon = 402u,
	[Description("re_sh_landscape_flavor_mountainlion")]
	re_sh_landscape_flavor_mountainlion = 403u,
	[Description("re_sh_landscape_flavor_owlbear")]
	re_sh_landscape_flavor_owlbear = 404u,
	[Description("re_sh_landscape_med_patrol_gnolls")]
	re_sh_landscape_med_patrol_gnolls = 405u,
	[Description("re_sh_landscape_med_patrol_orc_packmaster")]
	re_sh_landscape_med_patrol_orc_packmaster = 406u,
	[Description("re_sh_landscape_med_camp_empty")]
	re_sh_landscape_med_camp_empty = 407u,
	[Description("re_sh_landscape_med_druid_circle")]
	re_sh_landscape_med_druid_circle = 408u,
	/// <summary>
	/// The "_pre" assassin members take 409 to 413 in the order _04pre, _03pre, _05pre, _02pre,
	/// _01pre. No value is derived from its partner without "pre"; for example, _01 is 370 and
	/// _01pre is 413.
	/// </summary>
	[Description("re_wheloon_small_assassin_04pre")]
	re_wheloon_small_assassin_04pre = 409u,
	[Description("re_wheloon_small_assassin_03pre")]
	re_wheloon_small_assassin_03pre = 410u,
	[Description("re_wheloon_small_assassin_05pre")]
	re_wheloon_small_assassin_05pre = 411u,
	[Description("re_wheloon_small_assassin_02pre")]
	re_wheloon_small_assassin_02pre = 412u,
	[Description("re_wheloon_small_assassin_01pre")]
	re_wheloon_small_assassin_01pre = 413u,
	[Description("re_sh_landscape_med_ice_elemental_fake")]
	re_sh_landscape_med_ice_elemental_fake = 414u,
	[Description("re_sh_landscape_med_druid_circle_rare")]
	re_sh_landscape_med_druid_circle_rare = 415u,
	[Description("re_sh_landscape_small_fort_supplies")]
	re_sh_landscape_small_fort_supplies = 416u,
	[Description("re_sh_landscape_med_fort_supplies")]
	re_sh_landscape_med_fort_supplies = 417u,
	[Description("re_sh_landscape_med_rare_woodwoad")]
	re_sh_landscape_med_rare_woodwoad = 418u,
	[Description("re_sh_landscape_hireling_owlbear")]
	re_sh_landscape_hireling_owlbear = 419u,
	/// <summary>
	/// From 394 onward the values run by one without a break to 437, mixing re_sh_landscape_,
	/// re_wheloon_ and re_housing_ names.
	/// </summary>
	[Description("re_wheloon_small_key_01")]
	re_wheloon_small_key_01 = 420u,
	[Description("re_wheloon_small_key_02")]
	re_wheloon_small_key_02 = 421u,
	[Description("re_wheloon_small_hag_02")]
	re_wheloon_small_hag_02 = 422u,
	[Description("re_sh_landscape_med_owlbear_sleeping")]
	re_sh_landscape_med_owlbear_sleeping = 423u,
	[Description("re_sh_landscape_med_forest_deer_herd")]
	re_sh_landscape_med_forest_deer_herd = 424u,
	[Description("re_sh_landscape_med_polymorphed_paladin")]
	re_sh_landscape_med_polymorphed_paladin = 425u,
	[Description("re_sh_landscape_med_orc_impostor")]
	re_sh_landscape_med_orc_impostor = 426u,
	[Description("re_sh_landscape_med_poachers")]
	re_sh_landscape_med_poachers = 427u,
	[Description("re_sh_landscape_med_random_fort_snowy")]
	re_sh_landscape_med_random_fort_snowy = 428u,
	[Description("re_sh_landscape_small_random_fort_snowy")]
	re_sh_landscape_small_random_fort_snowy = 429u,
	[Description("re_sh_landscape_med_rare_frost_giant")]
	re_sh_landscape_med_rare_frost_giant = 430u,
	[Description("re_sh_landscape_med_rare_stone_giant")]
	re_sh_landscape_med_rare_stone_giant = 431u,
	/// <summary>
	/// The four re_housing_ members take 432 to 435, with med _01 and _02 first and small _01 and
	/// _02 after.
	/// </summary>
	[Description("re_housing_med_01")]
	re_housing_med_01 = 432u,
	[Description("re_housing_med_02")]
	re_housing_med_02 = 433u,
	[Description("re_housing_small_01")]
	re_housing_small_01 = 434u,
	[Description("re_housing_small_02")]
	re_housing_small_02 = 435u,
	/// <summary>
	/// The re_thunderholme_ members start at 436. The digit groups in names such as profile_25_75
	/// are part of the identifiers; this enum does nothing with them numerically.
	/// </summary>
	[Description("re_thunderholme_shared_trap_pressure")]
	re_thunderholme_shared_trap_pressure = 436u,
	[Description("re_thunderholme_forge_profile_25_75")]
	re_thunderholme_forge_profile_25_75 = 437u,
	/// <summary>
	/// 439 follows 437, so 438 has no name. 444 follows 439, so 440 through 443 have no names.
	/// </summary>
	[Description("re_thunderholme_skeleton_profile_100")]
	re_thunderholme_skeleton_profile_100 = 439u,
	[Description("re_thunderholme_netherese_casters_crates_traps")]
	re_thunderholme_netherese_casters_crates_traps = 444u,
	/// <summary>
	/// 446 follows 444, so 445 has no name. 449 follows 447, so 448 has no name.
	/// </summary>
	[Description("re_thunderholme_cult_necromancers")]
	re_thunderholme_cult_necromancers = 446u,
	[Description("re_thunderholme_cult_profile_50_50")]
	re_thunderholme_cult_profile_50_50 = 447u,
	[Description("re_thunderholme_shared_helmed_horror")]
	re_thunderholme_shared_helmed_horror = 449u,
	[Description("re_thunderholme_forge_salamanders_melee")]
	re_thunderholme_forge_salamanders_melee = 450u,
	[Description("re_thunderholme_skeleton_profile_50_50")]
	re_thunderholme_skeleton_profile_50_50 = 451u,
	[Description("re_thunderholme_mountaintop_winter_wolf")]
	re_thunderholme_mountaintop_winter_wolf = 452u,
	/// <summary>
	/// 454 follows 452, so 453 has no name. 457 follows 454, so 455 and 456 have no names.
	/// </summary>
	[Description("re_thunderholme_cult_profile_100")]
	re_thunderholme_cult_profile_100 = 454u,
	[Description("re_thunderholme_skeleton_profile_25_75_ranged")]
	re_thunderholme_skeleton_profile_25_75_ranged = 457u,
	[Description("re_thunderholme_skeleton_profile_25_75_melee")]
	re_thunderholme_skeleton_profile_25_75_melee = 458u,
	[Description("re_thunderholme_netherese_shadows_25_75")]
	re_thunderholme_netherese_shadows_25_75 = 459u,
	/// <summary>
	/// These names end in digit groups, but the enum value is simply 460, and the next two members
	/// are 461 and 462. Nothing ties the digits in a name to its value.
	/// </summary>
	[Description("re_thunderholme_netherese_casters_stalkers_popcorn_10_30_60")]
	re_thunderholme_netherese_casters_stalkers_popcorn_10_30_60 = 460u,
	[Description("re_thunderholme_netherese_lt_casters_popcorn_10_30_60")]
	re_thunderholme_netherese_lt_casters_popcorn_10_30_60 = 461u,
	[Description("re_thunderholme_netherese_lt_stalkers_popcorn_10_30_60")]
	re_thunderholme_netherese_lt_stalkers_popcorn_10_30_60 = 462u,
	[Description("re_thunderholme_shared_hags_spiders_25_75")]
	re_thunderholme_shared_hags_spiders_25_75 = 463u,
	[Description("re_thunderholme_shared_stalkers_popcorn_25_75")]
	re_thunderholme_shared_stalkers_popcorn_25_75 = 464u,
	[Description("re_thunderholme_shared_shadows")]
	re_thunderholme_shared_shadows = 465u,
	[Description("re_thunderholme_shared_spiders")]
	re_thunderholme_shared_spiders = 466u,
	/// <summary>
	/// The re_thunderholme_ rare members take 467 to 478 without a break.
	/// skeleton_wraith_25_75_melee at 479 closes this stretch.
	/// </summary>
	[Description("re_thunderholme_netherese_rare_pseudodragon")]
	re_thunderholme_netherese_rare_pseudodragon = 467u,
	[Description("re_thunderholme_netherese_rare_animatedobject")]
	re_thunderholme_netherese_rare_animatedobject = 468u,
	[Description("re_thunderholme_cult_rare_battlerager")]
	re_thunderholme_cult_rare_battlerager = 469u,
	[Description("re_thunderholme_skeleton_rare_specter")]
	re_thunderholme_skeleton_rare_specter = 470u,
	[Description("re_thunderholme_shared_rare_shadowpuppeteer")]
	re_thunderholme_shared_rare_shadowpuppeteer = 471u,
	[Description("re_thunderholme_cave_rare_rustmonster")]
	re_thunderholme_cave_rare_rustmonster = 472u,
	[Description("re_thunderholme_mountaintop_rare_harpy")]
	re_thunderholme_mountaintop_rare_harpy = 473u,
	[Description("re_thunderholme_netherese_rare_shade")]
	re_thunderholme_netherese_rare_shade = 474u,
	[Description("re_thunderholme_cult_rare_helmedhorror")]
	re_thunderholme_cult_rare_helmedhorror = 475u,
	[Description("re_thunderholme_cult_rare_necromancer")]
	re_thunderholme_cult_rare_necromancer = 476u,
	[Description("re_thunderholme_skeleton_rare_ghost_fighter_wizard")]
	re_thunderholme_skeleton_rare_ghost_fighter_wizard = 477u,
	[Description("re_thunderholme_forge_rare_magmabrute")]
	re_thunderholme_forge_rare_magmabrute = 478u,
	[Description("re_thunderholme_skeleton_wraith_25_75_melee")]
	re_thunderholme_skeleton_wraith_25_75_melee = 479u,
	/// <summary>
	/// The Amenity_Shrine_ members start at 487, after 479, so 480 through 486 have no names. They
	/// begin with a capital letter, unlike the re_ members, and Enum.Parse without ignoreCase would
	/// reject "amenity_shrine_con_long_2".
	/// </summary>
	[Description("Amenity_Shrine_Con_Long_2")]
	Amenity_Shrine_Con_Long_2 = 487u,
	[Description("Amenity_Shrine_Dex_Long_2")]
	Amenity_Shrine_Dex_Long_2 = 488u,
	[Description("Amenity_Shrine_Int_Long_2")]
	Amenity_Shrine_Int_Long_2 = 489u,
	[Description("Amenity_Shrine_Str_Long_2")]
	Amenity_Shrine_Str_Long_2 = 490u,
	[Description("Amenity_Shrine_Cha_Long_2")]
	Amenity_Shrine_Cha_Long_2 = 491u,
	[Description("Amenity_Shrine_Wis_Long_2")]
	Amenity_Shrine_Wis_Long_2 = 492u,
	[Description("Amenity_Shrine_AbilityScores_Long_2")]
	Amenity_Shrine_AbilityScores_Long_2 = 493u,
	/// <summary>
	/// Two re_thunderholme_ members, at 494 and 495, come after the shrine block. So this prefix
	/// too is split into separate value stretches.
	/// </summary>
	[Description("re_thunderholme_shared_rats")]
	re_thunderholme_shared_rats = 494u,
	[Description("re_thunderholme_shared_bats")]
	re_thunderholme_shared_bats = 495u,
	/// <summary>
	/// re_amenity_large_prototype_01 is 496. The next member is 499, so 497 and 498 have no names.
	/// </summary>
	[Description("re_amenity_large_prototype_01")]
	re_amenity_large_prototype_01 = 496u,
	/// <summary>
	/// From 499 the values run by one without a break all the way to 717. Every uint in that range
	/// casts to a named member.
	/// </summary>
	[Description("re_amenity_small_music_hall")]
	re_amenity_small_music_hall = 499u,
	[Description("re_amenity_large_hot_tub")]
	re_amenity_large_hot_tub = 500u,
	[Description("re_amenity_small_shrine_experience")]
	re_amenity_small_shrine_experience = 501u,
	[Description("re_amenity_small_guild_vault")]
	re_amenity_small_guild_vault = 502u,
	[Description("re_amenity_small_archery_range")]
	re_amenity_small_archery_range = 503u,
	[Description("re_amenity_small_arcane_sanctum")]
	re_amenity_small_arcane_sanctum = 504u,
	[Description("re_amenity_small_orien_express")]
	re_amenity_small_orien_express = 505u,
	[Description("re_amenity_small_farshifter_chamber")]
	re_amenity_small_farshifter_chamber = 506u,
	[Description("re_amenity_small_silver_flame")]
	re_amenity_small_silver_flame = 507u,
	[Description("re_amenity_small_devourer_shrine")]
	re_amenity_small_devourer_shrine = 508u,
	[Description("re_amenity_small_black_abbot")]
	re_amenity_small_black_abbot = 509u,
	[Description("re_amenity_small_stormreaver")]
	re_amenity_small_stormreaver = 510u,
	[Description("re_amenity_large_cannith_crafting")]
	re_amenity_large_cannith_crafting = 511u,
	[Description("re_amenity_small_three_finger_thad")]
	re_amenity_small_three_finger_thad = 512u,
	[Description("re_amenity_small_armory")]
	re_amenity_small_armory = 513u,
	[Description("re_amenity_small_tactical_training")]
	re_amenity_small_tactical_training = 514u,
	[Description("re_amenity_large_grand_reliquary")]
	re_amenity_large_grand_reliquary = 515u,
	[Description("re_amenity_small_divine_sanctuary")]
	re_amenity_small_divine_sanctuary = 516u,
	[Description("re_amenity_small_wild_grove")]
	re_amenity_small_wild_grove = 517u,
	[Description("re_amenity_small_trapsmith_workshop")]
	re_amenity_small_trapsmith_workshop = 518u,
	[Description("re_amenity_small_floating_rock_garden")]
	re_amenity_small_floating_rock_garden = 519u,
	[Description("re_amenity_small_grandmaster_dojo")]
	re_amenity_small_grandmaster_dojo = 520u,
	/// <summary>
	/// The re_3bc_ members start at 521, directly after re_amenity_ at 520. They break off at 543
	/// and resume at 563 and 564.
	/// </summary>
	[Description("re_3bc_water_elementals")]
	re_3bc_water_elementals = 521u,
	[Description("re_3bc_pirate_rare_1")]
	re_3bc_pirate_rare_1 = 522u,
	[Description("re_3bc_pirate_rare_2")]
	re_3bc_pirate_rare_2 = 523u,
	[Description("re_3bc_pirate_rare_3")]
	re_3bc_pirate_rare_3 = 524u,
	[Description("re_3bc_wood_woads")]
	re_3bc_wood_woads = 525u,
	[Description("re_3bc_magma_brutes")]
	re_3bc_magma_brutes = 526u,
	[Description("re_3bc_pirate_rare_4")]
	re_3bc_pirate_rare_4 = 527u,
	[Description("re_3bc_pirate_crew_1")]
	re_3bc_pirate_crew_1 = 528u,
	[Description("re_3bc_pirate_rare_5")]
	re_3bc_pirate_rare_5 = 529u,
	[Description("re_3bc_pirate_crew_2")]
	re_3bc_pirate_crew_2 = 530u,
	[Description("re_3bc_pirate_rare_6")]
	re_3bc_pirate_rare_6 = 531u,
	[Description("re_3bc_pirate_crew_3")]
	re_3bc_pirate_crew_3 = 532u,
	[Description("re_3bc_harpies")]
	re_3bc_harpies = 533u,
	[Description("re_3bc_pirate_rare_7")]
	re_3bc_pirate_rare_7 = 534u,
	[Description("re_3bc_pirate_crew_4")]
	re_3bc_pirate_crew_4 = 535u,
	[Description("re_3bc_pirate_rare_8")]
	re_3bc_pirate_rare_8 = 536u,
	[Description("re_3bc_pirate_crew_5")]
	re_3bc_pirate_crew_5 = 537u,
	[Description("re_3bc_pirate_rare_9")]
	re_3bc_pirate_rare_9 = 538u,
	[Description("re_3bc_pirate_crew_6")]
	re_3bc_pirate_crew_6 = 539u,
	[Description("re_3bc_pirate_crew_7")]
	re_3bc_pirate_crew_7 = 540u,
	[Description("re_3bc_pirate_crew_8")]
	re_3bc_pirate_crew_8 = 541u,
	[Description("re_3bc_pirate_crew_9")]
	re_3bc_pirate_crew_9 = 542u,
	[Description("re_3bc_scrags")]
	re_3bc_scrags = 543u,
	/// <summary>
	/// re_amenity_ members resume at 544 and run to 562. The amenity codes are therefore split into
	/// two stretches, 496 to 520 and 544 to 562, with re_3bc_ values between them.
	/// </summary>
	[Description("re_amenity_large_collegium_twelve")]
	re_amenity_large_collegium_twelve = 544u,
	[Description("re_amenity_small_puzzle_box")]
	re_amenity_small_puzzle_box = 545u,
	[Description("re_amenity_small_sully_grog_cellar")]
	re_amenity_small_sully_grog_cellar = 546u,
	[Description("re_amenity_small_throne_room")]
	re_amenity_small_throne_room = 547u,
	[Description("re_amenity_small_dance_hall")]
	re_amenity_small_dance_hall = 548u,
	[Description("re_amenity_small_danger_room")]
	re_amenity_small_danger_room = 549u,
	[Description("re_amenity_small_forbidden_library")]
	re_amenity_small_forbidden_library = 550u,
	[Description("re_amenity_small_sellsword_tavern")]
	re_amenity_small_sellsword_tavern = 551u,
	[Description("re_amenity_small_bash_cargo_bay")]
	re_amenity_small_bash_cargo_bay = 552u,
	[Description("re_amenity_large_greensteel_crafting")]
	re_amenity_large_greensteel_crafting = 553u,
	[Description("re_amenity_small_banquet_hall")]
	re_amenity_small_banquet_hall = 554u,
	[Description("re_amenity_large_proving_ground")]
	re_amenity_large_proving_ground = 555u,
	[Description("re_amenity_small_archwizard")]
	re_amenity_small_archwizard = 556u,
	[Description("re_amenity_small_fencing_master")]
	re_amenity_small_fencing_master = 557u,
	[Description("re_amenity_small_ninja_assassin")]
	re_amenity_small_ninja_assassin = 558u,
	[Description("re_amenity_large_trophy_room")]
	re_amenity_large_trophy_room = 559u,
	[Description("re_amenity_small_hag_apothecary")]
	re_amenity_small_hag_apothecary = 560u,
	[Description("re_amenity_small_game_hunter")]
	re_amenity_small_game_hunter = 561u,
	[Description("re_amenity_small_chronoscope")]
	re_amenity_small_chronoscope = 562u,
	[Description("re_3bc_yuan_ti")]
	re_3bc_yuan_ti = 563u,
	[Description("re_3bc_fire_elemental")]
	re_3bc_fire_elemental = 564u,
	/// <summary>
	/// re_necro4_werewolf_or_not is 565, the only member with that prefix. It sits between the last
	/// re_3bc_ member (564) and the first re_orchard_new_ member (566).
	/// </summary>
	[Description("re_necro4_werewolf_or_not")]
	re_necro4_werewolf_or_not = 565u,
	/// <summary>
	/// The re_orchard_new_ members take 566 to 612 without a break. "base", "tough", "rare" and
	/// similar words are part of the names only.
	/// </summary>
	[Description("re_orchard_new_golem_alive")]
	re_orchard_new_golem_alive = 566u,
	[Description("re_orchard_new_zombies_underground")]
	re_orchard_new_zombies_underground = 567u,
	[Description("re_orchard_new_werewolves_silver_flame")]
	re_orchard_new_werewolves_silver_flame = 568u,
	[Description("re_orchard_new_claw_tough")]
	re_orchard_new_claw_tough = 569u,
	[Description("re_orchard_new_vampires")]
	re_orchard_new_vampires = 570u,
	[Description("re_orchard_new_doomspheres")]
	re_orchard_new_doomspheres = 571u,
	[Description("re_orchard_new_liches")]
	re_orchard_new_liches = 572u,
	[Description("re_orchard_new_werewolves_base")]
	re_orchard_new_werewolves_base = 573u,
	[Description("re_orchard_new_werewolves_stalkers")]
	re_orchard_new_werewolves_stalkers = 574u,
	[Description("re_orchard_new_vol")]
	re_orchard_new_vol = 575u,
	[Description("re_orchard_new_quells")]
	re_orchard_new_quells = 576u,
	[Description("re_orchard_new_werewolves_tough")]
	re_orchard_new_werewolves_tough = 577u,
	[Description("re_orchard_new_zombies")]
	re_orchard_new_zombies = 578u,
	[Description("re_orchard_new_silver_flame")]
	re_orchard_new_silver_flame = 579u,
	[Description("re_orchard_new_earth_elementals")]
	re_orchard_new_earth_elementals = 580u,
	[Description("re_orchard_new_magma_brutes")]
	re_orchard_new_magma_brutes = 581u,
	[Description("re_orchard_new_golems_tough")]
	re_orchard_new_golems_tough = 582u,
	[Description("re_orchard_new_water_elementals")]
	re_orchard_new_water_elementals = 583u,
	[Description("re_orchard_new_claw_base")]
	re_orchard_new_claw_base = 584u,
	[Description("re_orchard_new_hag_graveyard")]
	re_orchard_new_hag_graveyard = 585u,
	[Description("re_orchard_new_air_elementals")]
	re_orchard_new_air_elementals = 586u,
	[Description("re_orchard_new_graverobbers")]
	re_orchard_new_graverobbers = 587u,
	[Description("re_orchard_new_mummies")]
	re_orchard_new_mummies = 588u,
	[Description("re_orchard_new_golems_base")]
	re_orchard_new_golems_base = 589u,
	[Description("re_orchard_new_vine_horrors")]
	re_orchard_new_vine_horrors = 590u,
	[Description("re_orchard_new_wheeps")]
	re_orchard_new_wheeps = 591u,
	[Description("re_orchard_new_maruts")]
	re_orchard_new_maruts = 592u,
	[Description("re_orchard_new_interior_angry_undead")]
	re_orchard_new_interior_angry_undead = 593u,
	[Description("re_orchard_new_werewolf_alpha_challenge")]
	re_orchard_new_werewolf_alpha_challenge = 594u,
	[Description("re_orchard_new_misc_rift_fire")]
	re_orchard_new_misc_rift_fire = 595u,
	[Description("re_orchard_new_misc_rift_ice")]
	re_orchard_new_misc_rift_ice = 596u,
	/// <summary>
	/// The re_orchard_new_rare_ members from 597 to 611 are interleaved with non-rare ones such as
	/// undead_mixed_light (607) and undead_mixed_heavy (609). Filter by name, not by value range.
	/// </summary>
	[Description("re_orchard_new_rare_doomsphere")]
	re_orchard_new_rare_doomsphere = 597u,
	[Description("re_orchard_new_rare_vol_deathknight")]
	re_orchard_new_rare_vol_deathknight = 598u,
	[Description("re_orchard_new_rare_claw_commander")]
	re_orchard_new_rare_claw_commander = 599u,
	[Description("re_orchard_new_rare_lich_caster")]
	re_orchard_new_rare_lich_caster = 600u,
	[Description("re_orchard_new_rare_werewolf_slugger")]
	re_orchard_new_rare_werewolf_slugger = 601u,
	[Description("re_orchard_new_rare_glabrezu")]
	re_orchard_new_rare_glabrezu = 602u,
	[Description("re_orchard_new_rare_werewolf_stalker")]
	re_orchard_new_rare_werewolf_stalker = 603u,
	[Description("re_orchard_new_rare_skeleton_giant")]
	re_orchard_new_rare_skeleton_giant = 604u,
	[Description("re_orchard_new_rare_flesh_golem")]
	re_orchard_new_rare_flesh_golem = 605u,
	[Description("re_orchard_new_rare_vine_horror")]
	re_orchard_new_rare_vine_horror = 606u,
	[Description("re_orchard_new_undead_mixed_light")]
	re_orchard_new_undead_mixed_light = 607u,
	[Description("re_orchard_new_rare_wight_caster")]
	re_orchard_new_rare_wight_caster = 608u,
	[Description("re_orchard_new_undead_mixed_heavy")]
	re_orchard_new_undead_mixed_heavy = 609u,
	[Description("re_orchard_new_rare_fleshwright")]
	re_orchard_new_rare_fleshwright = 610u,
	[Description("re_orchard_new_rare_elemental_ice")]
	re_orchard_new_rare_elemental_ice = 611u,
	[Description("re_orchard_new_golems_guards")]
	re_orchard_new_golems_guards = 612u,
	/// <summary>
	/// The four re_xoriat2_ members take 613 to 616, between the last re_orchard_new_ member (612)
	/// and the first re_toee_ member (617).
	/// </summary>
	[Description("re_xoriat2_fashion_casters")]
	re_xoriat2_fashion_casters = 613u,
	[Description("re_xoriat2_fashion_minions_light")]
	re_xoriat2_fashion_minions_light = 614u,
	[Description("re_xoriat2_fashion_lieutenants")]
	re_xoriat2_fashion_lieutenants = 615u,
	[Description("re_xoriat2_fashion_minions_heavy")]
	re_xoriat2_fashion_minions_heavy = 616u,
	/// <summary>
	/// The re_toee_ members start at 617. They run without a break to 717, then continue at 719 and
	/// later values, with re_toee2_ members mixed in.
	/// </summary>
	[Description("re_toee_rare_giant_fire")]
	re_toee_rare_giant_fire = 617u,
	[Description("re_toee_rare_magma_brute")]
	re_toee_rare_magma_brute = 618u,
	[Description("re_toee_rare_air_elemental")]
	re_toee_rare_air_elemental = 619u,
	[Description("re_toee_rare_altar_earth")]
	re_toee_rare_altar_earth = 620u,
	[Description("re_toee_rare_rust_monster")]
	re_toee_rare_rust_monster = 621u,
	/// <summary>
	/// Cultist "base" and "tough" pairs are not adjacent. For example, re_toee_air_cultists_tough
	/// is 623 but re_toee_air_cultists_base is 629, so neither value can be computed from the
	/// other.
	/// </summary>
	[Description("re_toee_breakables_crates")]
	re_toee_breakables_crates = 622u,
	[Description("re_toee_air_cultists_tough")]
	re_toee_air_cultists_tough = 623u,
	[Description("re_toee_rare_giant_stone")]
	re_toee_rare_giant_stone = 624u,
	[Description("re_toee_rare_giant_frost")]
	re_toee_rare_giant_frost = 625u,
	[Description("re_toee_rare_giant_cloud")]
	re_toee_rare_giant_cloud = 626u,
	[Description("re_toee_rare_bugbear")]
	re_toee_rare_bugbear = 627u,
	[Description("re_toee_rare_minotaur")]
	re_toee_rare_minotaur = 628u,
	[Description("re_toee_air_cultists_base")]
	re_toee_air_cultists_base = 629u,
	[Description("re_toee_fire_cultists_tough")]
	re_toee_fire_cultists_tough = 630u,
	[Description("re_toee_rare_chest")]
	re_toee_rare_chest = 631u,
	[Description("re_toee_rare_altar_air")]
	re_toee_rare_altar_air = 632u,
	[Description("re_toee_rare_sahuagin")]
	re_toee_rare_sahuagin = 633u,
	[Description("re_toee_water_cultists_tough")]
	re_toee_water_cultists_tough = 634u,
	[Description("re_toee_rare_chest_trapped")]
	re_toee_rare_chest_trapped = 635u,
	[Description("re_toee_rare_medusa")]
	re_toee_rare_medusa = 636u,
	[Description("re_toee_rare_dragon_green")]
	re_toee_rare_dragon_green = 637u,
	[Description("re_toee_rare_lizardman")]
	re_toee_rare_lizardman = 638u,
	[Description("re_toee_rare_cube")]
	re_toee_rare_cube = 639u,
	[Description("re_toee_rare_lich")]
	re_toee_rare_lich = 640u,
	[Description("re_toee_bandits_melee")]
	re_toee_bandits_melee = 641u,
	[Description("re_toee_rare_altar_fire")]
	re_toee_rare_altar_fire = 642u,
	[Description("re_toee_water_cultists_base")]
	re_toee_water_cultists_base = 643u,
	[Description("re_toee_rare_altar_fountain")]
	re_toee_rare_altar_fountain = 644u,
	[Description("re_toee_earth_cultists_base")]
	re_toee_earth_cultists_base = 645u,
	[Description("re_toee_rare_altar_water")]
	re_toee_rare_altar_water = 646u,
	[Description("re_toee_rare_altar_defense")]
	re_toee_rare_altar_defense = 647u,
	[Description("re_toee_rare_djinn")]
	re_toee_rare_djinn = 648u,
	[Description("re_toee_rare_altar_offense")]
	re_toee_rare_altar_offense = 649u,
	[Description("re_toee_rare_dragon_red")]
	re_toee_rare_dragon_red = 650u,
	[Description("re_toee_rare_ogre_mage")]
	re_toee_rare_ogre_mage = 651u,
	[Description("re_toee_rare_umber_hulk")]
	re_toee_rare_umber_hulk = 652u,
	[Description("re_toee_breakables_vases")]
	re_toee_breakables_vases = 653u,
	[Description("re_toee_rare_frog")]
	re_toee_rare_frog = 654u,
	[Description("re_toee_rare_shadows")]
	re_toee_rare_shadows = 655u,
	[Description("re_toee_rare_dragon_white")]
	re_toee_rare_dragon_white = 656u,
	[Description("re_toee_rare_animated_object")]
	re_toee_rare_animated_object = 657u,
	[Description("re_toee_rare_trog")]
	re_toee_rare_trog = 658u,
	[Description("re_toee_fire_cultists_base")]
	re_toee_fire_cultists_base = 659u,
	[Description("re_toee_earth_cultists_tough")]
	re_toee_earth_cultists_tough = 660u,
	[Description("re_toee_bandits_mixed")]
	re_toee_bandits_mixed = 661u,
	[Description("re_toee_cultists_base")]
	re_toee_cultists_base = 662u,
	[Description("re_toee_cultists_tough")]
	re_toee_cultists_tough = 663u,
	[Description("re_toee_undead")]
	re_toee_undead = 664u,
	[Description("re_toee_trap_lightning")]
	re_toee_trap_lightning = 665u,
	[Description("re_toee_trap_evil")]
	re_toee_trap_evil = 666u,
	[Description("re_toee_trap_poison")]
	re_toee_trap_poison = 667u,
	[Description("re_toee_trap_ice")]
	re_toee_trap_ice = 668u,
	[Description("re_toee_trap_fire")]
	re_toee_trap_fire = 669u,
	[Description("re_toee_trap_bear")]
	re_toee_trap_bear = 670u,
	[Description("re_toee_orcs")]
	re_toee_orcs = 671u,
	[Description("re_toee_ogres")]
	re_toee_ogres = 672u,
	[Description("re_toee_guards_tough")]
	re_toee_guards_tough = 673u,
	[Description("re_toee_guards_base")]
	re_toee_guards_base = 674u,
	[Description("re_toee_rare_spider_nest")]
	re_toee_rare_spider_nest = 675u,
	[Description("re_toee_rare_helmed_horror")]
	re_toee_rare_helmed_horror = 676u,
	[Description("re_toee_gargoyles")]
	re_toee_gargoyles = 677u,
	[Description("re_toee_umber_hulks")]
	re_toee_umber_hulks = 678u,
	/// <summary>
	/// The re_toee_node_ members from 679 to 710 follow no element-by-element order. For example,
	/// fire_efreet is 679, air_griffons is 680 and water_ghouls is 681.
	/// </summary>
	[Description("re_toee_node_fire_efreet")]
	re_toee_node_fire_efreet = 679u,
	[Description("re_toee_node_air_griffons")]
	re_toee_node_air_griffons = 680u,
	[Description("re_toee_node_water_ghouls")]
	re_toee_node_water_ghouls = 681u,
	[Description("re_toee_node_fire_mixed_heavy")]
	re_toee_node_fire_mixed_heavy = 682u,
	[Description("re_toee_node_earth_umber_hulks")]
	re_toee_node_earth_umber_hulks = 683u,
	[Description("re_toee_node_water_mixed_light")]
	re_toee_node_water_mixed_light = 684u,
	[Description("re_toee_node_fire_mephits")]
	re_toee_node_fire_mephits = 685u,
	[Description("re_toee_node_earth_gargoyles")]
	re_toee_node_earth_gargoyles = 686u,
	[Description("re_toee_node_water_mephits")]
	re_toee_node_water_mephits = 687u,
	[Description("re_toee_node_fire_mixed_light")]
	re_toee_node_fire_mixed_light = 688u,
	[Description("re_toee_node_air_wisps")]
	re_toee_node_air_wisps = 689u,
	[Description("re_toee_node_earth_oozes")]
	re_toee_node_earth_oozes = 690u,
	[Description("re_toee_node_earth_mudmen")]
	re_toee_node_earth_mudmen = 691u,
	[Description("re_toee_node_air_stalkers")]
	re_toee_node_air_stalkers = 692u,
	[Description("re_toee_node_earth_elementals")]
	re_toee_node_earth_elementals = 693u,
	[Description("re_toee_node_water_mixed_heavy")]
	re_toee_node_water_mixed_heavy = 694u,
	[Description("re_toee_node_earth_mephits")]
	re_toee_node_earth_mephits = 695u,
	[Description("re_toee_node_air_mixed_light")]
	re_toee_node_air_mixed_light = 696u,
	[Description("re_toee_node_air_mixed_heavy")]
	re_toee_node_air_mixed_heavy = 697u,
	[Description("re_toee_node_air_elementals")]
	re_toee_node_air_elementals = 698u,
	[Description("re_toee_node_fire_salamanders")]
	re_toee_node_fire_salamanders = 699u,
	[Description("re_toee_node_earth_mixed_light")]
	re_toee_node_earth_mixed_light = 700u,
	[Description("re_toee_node_water_sauhuagin")]
	re_toee_node_water_sauhuagin = 701u,
	[Description("re_toee_node_water_elementals_ice")]
	re_toee_node_water_elementals_ice = 702u,
	[Description("re_toee_node_earth_mixed_heavy")]
	re_toee_node_earth_mixed_heavy = 703u,
	[Description("re_toee_node_air_djinn")]
	re_toee_node_air_djinn = 704u,
	[Description("re_toee_node_fire_hellhounds")]
	re_toee_node_fire_hellhounds = 705u,
	[Description("re_toee_node_air_mephits")]
	re_toee_node_air_mephits = 706u,
	[Description("re_toee_node_water_oozes")]
	re_toee_node_water_oozes = 707u,
	[Description("re_toee_node_water_elementals")]
	re_toee_node_water_elementals = 708u,
	[Description("re_toee_node_fire_bats")]
	re_toee_node_fire_bats = 709u,
	[Description("re_toee_node_fire_elementals")]
	re_toee_node_fire_elementals = 710u,
	/// <summary>
	/// chest_small_trapped is 711 and chest_small is 712; here the trapped member comes first. The
	/// re_toee_rare_chest_node_ members at 727 to 734 also alternate trapped and plain in no fixed
	/// order.
	/// </summary>
	[Description("re_toee_chest_small_trapped")]
	re_toee_chest_small_trapped = 711u,
	[Description("re_toee_chest_small")]
	re_toee_chest_small = 712u,
	[Description("re_toee_harpies")]
	re_toee_harpies = 713u,
	[Description("re_toee_ogres_leader")]
	re_toee_ogres_leader = 714u,
	[Description("re_toee_rare_cleric")]
	re_toee_rare_cleric = 715u,
	[Description("re_toee_node_earth_rust_monsters")]
	re_toee_node_earth_rust_monsters = 716u,
	[Description("re_toee_node_rare_npc_darley")]
	re_toee_node_rare_npc_darley = 717u,
	/// <summary>
	/// re_toee_node_rare_npc_jaer is 719, after 717, so 718 has no name. This is the first unnamed
	/// value since 498.
	/// </summary>
	[Description("re_toee_node_rare_npc_jaer")]
	re_toee_node_rare_npc_jaer = 719u,
	/// <summary>
	/// re_toee2_rare_mage_senshock is 720 and sits between two re_toee_node_rare_npc_ members. The
	/// re_toee2_ prefix appears again at 724 only.
	/// </summary>
	[Description("re_toee2_rare_mage_senshock")]
	re_toee2_rare_mage_senshock = 720u,
	[Description("re_toee_node_rare_npc_sargen")]
	re_toee_node_rare_npc_sargen = 721u,
	[Description("re_toee_node_rare_npc_grank")]
	re_toee_node_rare_npc_grank = 722u,
	[Description("re_toee_node_rare_npc_ashren")]
	re_toee_node_rare_npc_ashren = 723u,
	[Description("re_toee2_rare_supreme_commander_hedrack")]
	re_toee2_rare_supreme_commander_hedrack = 724u,
	[Description("re_toee_node_rare_npc_take")]
	re_toee_node_rare_npc_take = 725u,
	/// <summary>
	/// 727 follows 725, so 726 has no name. From 727 the values run by one without a break to 754.
	/// </summary>
	[Description("re_toee_rare_chest_node_air_trapped")]
	re_toee_rare_chest_node_air_trapped = 727u,
	[Description("re_toee_rare_chest_node_earth")]
	re_toee_rare_chest_node_earth = 728u,
	[Description("re_toee_rare_chest_node_water_trapped")]
	re_toee_rare_chest_node_water_trapped = 729u,
	[Description("re_toee_rare_chest_node_water")]
	re_toee_rare_chest_node_water = 730u,
	[Description("re_toee_rare_chest_node_earth_trapped")]
	re_toee_rare_chest_node_earth_trapped = 731u,
	[Description("re_toee_rare_chest_node_fire")]
	re_toee_rare_chest_node_fire = 732u,
	[Description("re_toee_rare_chest_node_fire_trapped")]
	re_toee_rare_chest_node_fire_trapped = 733u,
	[Description("re_toee_rare_chest_node_air")]
	re_toee_rare_chest_node_air = 734u,
	/// <summary>
	/// The six re_shav_ members take 735 to 740. The re_standalone_u31_ members after them take 741
	/// to 746.
	/// </summary>
	[Description("re_shav_archon_jump_stealthers")]
	re_shav_archon_jump_stealthers = 735u,
	[Description("re_shav_archon_jump_mixed_light")]
	re_shav_archon_jump_mixed_light = 736u,
	[Description("re_shav_archon_jump_lieutenants")]
	re_shav_archon_jump_lieutenants = 737u,
	[Description("re_shav_archon_jump_mixed_heavy")]
	re_shav_archon_jump_mixed_heavy = 738u,
	[Description("re_shav_archon_jump_casters")]
	re_shav_archon_jump_casters = 739u,
	[Description("re_shav_archon_jump_dretches")]
	re_shav_archon_jump_dretches = 740u,
	[Description("re_standalone_u31_jared_start")]
	re_standalone_u31_jared_start = 741u,
	[Description("re_standalone_u31_jared_forest")]
	re_standalone_u31_jared_forest = 742u,
	[Description("re_standalone_u31_jared_ship_1")]
	re_standalone_u31_jared_ship_1 = 743u,
	[Description("re_standalone_u31_jared_bar")]
	re_standalone_u31_jared_bar = 744u,
	[Description("re_standalone_u31_jared_town")]
	re_standalone_u31_jared_town = 745u,
	[Description("re_standalone_u31_jared_ship_2")]
	re_standalone_u31_jared_ship_2 = 746u,
	/// <summary>
	/// The re_rl1_ members start at 747. They continue, with a few single unnamed values, up to
	/// 873, and resume at 882 and 883 after the fallfest block.
	/// </summary>
	[Description("re_rl1_western_woods_ghast_ghoul")]
	re_rl1_western_woods_ghast_ghoul = 747u,
	[Description("re_rl1_zarovich_werewolf_human")]
	re_rl1_zarovich_werewolf_human = 748u,
	[Description("re_rl1_skeleton")]
	re_rl1_skeleton = 749u,
	[Description("re_rl1_wolves")]
	re_rl1_wolves = 750u,
	[Description("re_rl1_krezk_devil_worshippers")]
	re_rl1_krezk_devil_worshippers = 751u,
	[Description("re_rl1_western_woods_mummy_tomb")]
	re_rl1_western_woods_mummy_tomb = 752u,
	[Description("re_rl1_zarovich_wight")]
	re_rl1_zarovich_wight = 753u,
	[Description("re_rl1_eastern_woods_howler")]
	re_rl1_eastern_woods_howler = 754u,
	/// <summary>
	/// 756 follows 754, so 755 has no name. From 756 the values run by one to 783.
	/// </summary>
	[Description("re_rl1_abandoned_campsite_haunted")]
	re_rl1_abandoned_campsite_haunted = 756u,
	[Description("re_rl1_zarovich_shambling_mound_rare")]
	re_rl1_zarovich_shambling_mound_rare = 757u,
	[Description("re_rl1_castle_zombie_horde")]
	re_rl1_castle_zombie_horde = 758u,
	[Description("re_rl1_cocoon_spiders")]
	re_rl1_cocoon_spiders = 759u,
	[Description("re_rl1_traps_01")]
	re_rl1_traps_01 = 760u,
	[Description("re_rl1_western_woods_adventurers")]
	re_rl1_western_woods_adventurers = 761u,
	[Description("re_rl1_western_woods_devil_trap")]
	re_rl1_western_woods_devil_trap = 762u,
	[Description("re_rl1_zarovich_crawling_claw")]
	re_rl1_zarovich_crawling_claw = 763u,
	[Description("re_rl1_eastern_woods_rest_shrine_attack")]
	re_rl1_eastern_woods_rest_shrine_attack = 764u,
	[Description("re_rl1_barovia_march_of_the_dead")]
	re_rl1_barovia_march_of_the_dead = 765u,
	[Description("re_rl1_shadow")]
	re_rl1_shadow = 766u,
	[Description("re_rl1_traps_02")]
	re_rl1_traps_02 = 767u,
	[Description("re_rl1_abandoned_campsite")]
	re_rl1_abandoned_campsite = 768u,
	[Description("re_rl1_needle_blight")]
	re_rl1_needle_blight = 769u,
	[Description("re_rl1_wereraven_flyover")]
	re_rl1_wereraven_flyover = 770u,
	[Description("re_rl1_corrupt_watchmen")]
	re_rl1_corrupt_watchmen = 771u,
	[Description("re_rl1_vistani")]
	re_rl1_vistani = 772u,
	[Description("re_rl1_traps_03")]
	re_rl1_traps_03 = 773u,
	[Description("re_rl1_krezk_devil_worshippers_ritual")]
	re_rl1_krezk_devil_worshippers_ritual = 774u,
	[Description("re_rl1_gargoyle")]
	re_rl1_gargoyle = 775u,
	[Description("re_rl1_cloud_of_bats")]
	re_rl1_cloud_of_bats = 776u,
	[Description("re_rl1_owlbear")]
	re_rl1_owlbear = 777u,
	[Description("re_rl1_barovia_night_hag")]
	re_rl1_barovia_night_hag = 778u,
	[Description("re_rl1_western_woods_devil_sacrifice")]
	re_rl1_western_woods_devil_sacrifice = 779u,
	[Description("re_rl1_zarovich_witch_dretch")]
	re_rl1_zarovich_witch_dretch = 780u,
	[Description("re_rl1_grave_collectable")]
	re_rl1_grave_collectable = 781u,
	[Description("re_rl1_zarovich_revenant")]
	re_rl1_zarovich_revenant = 782u,
	[Description("re_rl1_castle_zombie")]
	re_rl1_castle_zombie = 783u,
	/// <summary>
	/// 785 follows 783, so 784 has no name. 799 later follows 797, so 798 has no name.
	/// </summary>
	[Description("re_rl1_western_woods_giant_deer")]
	re_rl1_western_woods_giant_deer = 785u,
	[Description("re_rl1_zarovich_berserker")]
	re_rl1_zarovich_berserker = 786u,
	[Description("re_rl1_eastern_woods_vampire_spawn")]
	re_rl1_eastern_woods_vampire_spawn = 787u,
	[Description("re_rl1_rest_shrine")]
	re_rl1_rest_shrine = 788u,
	[Description("re_rl1_worgs")]
	re_rl1_worgs = 789u,
	[Description("re_rl1_druid_vine_blight")]
	re_rl1_druid_vine_blight = 790u,
	[Description("re_rl1_unkindness_of_ravens")]
	re_rl1_unkindness_of_ravens = 791u,
	[Description("re_rl1_amber_temple_ice_mephits")]
	re_rl1_amber_temple_ice_mephits = 792u,
	[Description("re_rl1_western_woods_flameskull")]
	re_rl1_western_woods_flameskull = 793u,
	[Description("re_rl1_zarovich_werewolf")]
	re_rl1_zarovich_werewolf = 794u,
	[Description("re_rl1_zarovich_willowisp")]
	re_rl1_zarovich_willowisp = 795u,
	[Description("re_rl1_wereraven_reveal")]
	re_rl1_wereraven_reveal = 796u,
	[Description("re_rl1_eastern_woods_scarecrow_attack")]
	re_rl1_eastern_woods_scarecrow_attack = 797u,
	/// <summary>
	/// re_rl1_vargouille is 799. The next unnamed value is 820, between
	/// re_rl1_zarovich_berserker_trap (819) and re_rl1_barovia_vampire_spawn_doru (821).
	/// </summary>
	[Description("re_rl1_vargouille")]
	re_rl1_vargouille = 799u,
	[Description("re_rl1_western_woods_werewolf_trap")]
	re_rl1_western_woods_werewolf_trap = 800u,
	[Description("re_rl1_witch_broom")]
	re_rl1_witch_broom = 801u,
	[Description("re_rl1_phantom_warrior")]
	re_rl1_phantom_warrior = 802u,
	[Description("re_rl1_cocoon_collectable")]
	re_rl1_cocoon_collectable = 803u,
	[Description("re_rl1_wraith_ghouls")]
	re_rl1_wraith_ghouls = 804u,
	[Description("re_rl1_scarecrow")]
	re_rl1_scarecrow = 805u,
	[Description("re_rl1_adventurers_bag_haunted")]
	re_rl1_adventurers_bag_haunted = 806u,
	[Description("re_rl1_zarovich_vine_blight")]
	re_rl1_zarovich_vine_blight = 807u,
	[Description("re_rl1_eastern_woods_vistani_ballad")]
	re_rl1_eastern_woods_vistani_ballad = 808u,
	[Description("re_rl1_gargoyle_statue")]
	re_rl1_gargoyle_statue = 809u,
	[Description("re_rl1_grave_trap")]
	re_rl1_grave_trap = 810u,
	[Description("re_rl1_zarovich_shambling_mound")]
	re_rl1_zarovich_shambling_mound = 811u,
	[Description("re_rl1_adventurers_bag")]
	re_rl1_adventurers_bag = 812u,
	[Description("re_rl1_western_woods_minotaur_skeleton")]
	re_rl1_western_woods_minotaur_skeleton = 813u,
	[Description("re_rl1_western_woods_scarecrow_trap")]
	re_rl1_western_woods_scarecrow_trap = 814u,
	[Description("re_rl1_western_woods_death_slaad")]
	re_rl1_western_woods_death_slaad = 815u,
	[Description("re_rl1_cocoon_crawling_claws")]
	re_rl1_cocoon_crawling_claws = 816u,
	[Description("re_rl1_western_woods_flesh_golem")]
	re_rl1_western_woods_flesh_golem = 817u,
	[Description("re_rl1_mischief_of_rats")]
	re_rl1_mischief_of_rats = 818u,
	[Description("re_rl1_zarovich_berserker_trap")]
	re_rl1_zarovich_berserker_trap = 819u,
	/// <summary>
	/// 821 follows 819, so 820 has no name. From 821 the values run by one without a break through
	/// the last member at 1008.
	/// </summary>
	[Description("re_rl1_barovia_vampire_spawn_doru")]
	re_rl1_barovia_vampire_spawn_doru = 821u,
	[Description("re_rl1_druid_twig_blight")]
	re_rl1_druid_twig_blight = 822u,
	[Description("re_rl1_grave_trap_harder")]
	re_rl1_grave_trap_harder = 823u,
	[Description("re_rl1_bear")]
	re_rl1_bear = 824u,
	[Description("re_rl1_eastern_woods_vistani")]
	re_rl1_eastern_woods_vistani = 825u,
	[Description("re_rl1_dire_wolves")]
	re_rl1_dire_wolves = 826u,
	[Description("re_rl1_mysterious_mist_random")]
	re_rl1_mysterious_mist_random = 827u,
	[Description("re_rl1_mysterious_mist_rare")]
	re_rl1_mysterious_mist_rare = 828u,
	[Description("re_rl1_critters")]
	re_rl1_critters = 829u,
	[Description("re_rl1_vallaki_festival_npcs")]
	re_rl1_vallaki_festival_npcs = 830u,
	[Description("re_rl1_barovia_pie_addicts")]
	re_rl1_barovia_pie_addicts = 831u,
	[Description("re_rl1_krezk_mongrelfolk_diggers")]
	re_rl1_krezk_mongrelfolk_diggers = 832u,
	[Description("re_rl1_barovia_mary")]
	re_rl1_barovia_mary = 833u,
	[Description("re_rl1_vallaki_izek_convo")]
	re_rl1_vallaki_izek_convo = 834u,
	[Description("re_rl1_barovia_doru_scream")]
	re_rl1_barovia_doru_scream = 835u,
	[Description("re_rl1_barovia_pie_morgantha")]
	re_rl1_barovia_pie_morgantha = 836u,
	[Description("re_rl1_krezk_abbey_noises")]
	re_rl1_krezk_abbey_noises = 837u,
	[Description("re_rl1_krezk_mongrelfolk")]
	re_rl1_krezk_mongrelfolk = 838u,
	[Description("re_rl1_barovia_pie_seller")]
	re_rl1_barovia_pie_seller = 839u,
	[Description("re_rl1_vallaki_wachter_sons")]
	re_rl1_vallaki_wachter_sons = 840u,
	[Description("re_rl1_vallaki_izek_blinsky")]
	re_rl1_vallaki_izek_blinsky = 841u,
	[Description("re_rl1_vallaki_well_fisherman")]
	re_rl1_vallaki_well_fisherman = 842u,
	[Description("re_rl1_vallaki_bluewater_ravens")]
	re_rl1_vallaki_bluewater_ravens = 843u,
	[Description("re_rl1_vallaki_willemina")]
	re_rl1_vallaki_willemina = 844u,
	[Description("re_rl1_vallaki_catgirl")]
	re_rl1_vallaki_catgirl = 845u,
	[Description("re_rl1_vallaki_festival_protest")]
	re_rl1_vallaki_festival_protest = 846u,
	[Description("re_rl1_barovia_bildrath")]
	re_rl1_barovia_bildrath = 847u,
	[Description("re_rl1_krezk_midwife")]
	re_rl1_krezk_midwife = 848u,
	[Description("re_rl1_garbage_rats")]
	re_rl1_garbage_rats = 849u,
	[Description("re_rl1_man_raven")]
	re_rl1_man_raven = 850u,
	[Description("re_rl1_krezk_werewolf")]
	re_rl1_krezk_werewolf = 851u,
	[Description("re_rl1_krezk_grave_flowers")]
	re_rl1_krezk_grave_flowers = 852u,
	[Description("re_rl1_krezk_abbey_bell")]
	re_rl1_krezk_abbey_bell = 853u,
	[Description("re_rl1_poltergeist")]
	re_rl1_poltergeist = 854u,
	[Description("re_rl1_vistani_merchant")]
	re_rl1_vistani_merchant = 855u,
	[Description("re_rl1_mirror_water")]
	re_rl1_mirror_water = 856u,
	[Description("re_rl1_krezk_bard")]
	re_rl1_krezk_bard = 857u,
	[Description("re_rl1_gloomy_barovian")]
	re_rl1_gloomy_barovian = 858u,
	/// <summary>
	/// The rare-suffixed re_rl1_ members take 859 to 872 without a break. The suffix "rare" sits at
	/// the end of these names, not after the prefix as in re_toee_rare_.
	/// </summary>
	[Description("re_rl1_western_woods_mindflayer_rare")]
	re_rl1_western_woods_mindflayer_rare = 859u,
	[Description("re_rl1_zarovich_vargouille_rare")]
	re_rl1_zarovich_vargouille_rare = 860u,
	[Description("re_rl1_eastern_woods_strahds_armor_rare")]
	re_rl1_eastern_woods_strahds_armor_rare = 861u,
	[Description("re_rl1_western_woods_flesh_golem_rare")]
	re_rl1_western_woods_flesh_golem_rare = 862u,
	[Description("re_rl1_western_woods_cultist_rare")]
	re_rl1_western_woods_cultist_rare = 863u,
	[Description("re_rl1_zarovich_lich_rare")]
	re_rl1_zarovich_lich_rare = 864u,
	[Description("re_rl1_zarovich_death_slaad_rare")]
	re_rl1_zarovich_death_slaad_rare = 865u,
	[Description("re_rl1_eastern_woods_phantom_warrior_rare")]
	re_rl1_eastern_woods_phantom_warrior_rare = 866u,
	[Description("re_rl1_western_woods_werewolf_rare")]
	re_rl1_western_woods_werewolf_rare = 867u,
	[Description("re_rl1_eastern_woods_vampire_spawn_rare")]
	re_rl1_eastern_woods_vampire_spawn_rare = 868u,
	[Description("re_rl1_eastern_woods_flameskull_rare")]
	re_rl1_eastern_woods_flameskull_rare = 869u,
	[Description("re_rl1_zarovich_barovian_witch_rare")]
	re_rl1_zarovich_barovian_witch_rare = 870u,
	[Description("re_rl1_eastern_woods_scarecrow_rare")]
	re_rl1_eastern_woods_scarecrow_rare = 871u,
	[Description("re_rl1_western_druid_rare")]
	re_rl1_western_druid_rare = 872u,
	[Description("re_rl1_western_woods_golem_mob")]
	re_rl1_western_woods_golem_mob = 873u,
	/// <summary>
	/// The re_fallfest_coalchamber_ members take 874 to 881. Two more re_rl1_ members follow at 882
	/// and 883 before the graveyard block.
	/// </summary>
	[Description("re_fallfest_coalchamber_zombies")]
	re_fallfest_coalchamber_zombies = 874u,
	[Description("re_fallfest_coalchamber_treasure")]
	re_fallfest_coalchamber_treasure = 875u,
	[Description("re_fallfest_coalchamber_ghoul_wight")]
	re_fallfest_coalchamber_ghoul_wight = 876u,
	[Description("re_fallfest_coalchamber_shadows")]
	re_fallfest_coalchamber_shadows = 877u,
	[Description("re_fallfest_coalchamber_skeletons")]
	re_fallfest_coalchamber_skeletons = 878u,
	[Description("re_fallfest_coalchamber_bats")]
	re_fallfest_coalchamber_bats = 879u,
	[Description("re_fallfest_coalchamber_werewolf")]
	re_fallfest_coalchamber_werewolf = 880u,
	[Description("re_fallfest_coalchamber_rats")]
	re_fallfest_coalchamber_rats = 881u,
	[Description("re_rl1_black_cat")]
	re_rl1_black_cat = 882u,
	[Description("re_rl1_wolves_eating_corpse")]
	re_rl1_wolves_eating_corpse = 883u,
	/// <summary>
	/// The re_fallfest_graveyard_ members take 884 to 952, but not in name order. For example, 1_a
	/// is 884, 1_a_low is 894, 1_a_mid is 942 and 1_a_high is 945. Any mapping from the letter,
	/// digit or tier in a name to a value needs a lookup, not arithmetic.
	/// </summary>
	[Description("re_fallfest_graveyard_1_a")]
	re_fallfest_graveyard_1_a = 884u,
	[Description("re_fallfest_graveyard_miniboss_c")]
	re_fallfest_graveyard_miniboss_c = 885u,
	[Description("re_fallfest_graveyard_3_e_high")]
	re_fallfest_graveyard_3_e_high = 886u,
	[Description("re_fallfest_graveyard_2_a_mid")]
	re_fallfest_graveyard_2_a_mid = 887u,
	[Description("re_fallfest_graveyard_miniboss_d")]
	re_fallfest_graveyard_miniboss_d = 888u,
	[Description("re_fallfest_graveyard_3_a_high")]
	re_fallfest_graveyard_3_a_high = 889u,
	[Description("re_fallfest_graveyard_2_d_mid")]
	re_fallfest_graveyard_2_d_mid = 890u,
	[Description("re_fallfest_graveyard_miniboss_e")]
	re_fallfest_graveyard_miniboss_e = 891u,
	[Description("re_fallfest_graveyard_2_f_low")]
	re_fallfest_graveyard_2_f_low = 892u,
	[Description("re_fallfest_graveyard_1_f_high")]
	re_fallfest_graveyard_1_f_high = 893u,
	[Description("re_fallfest_graveyard_1_a_low")]
	re_fallfest_graveyard_1_a_low = 894u,
	[Description("re_fallfest_graveyard_miniboss_f")]
	re_fallfest_graveyard_miniboss_f = 895u,
	[Description("re_fallfest_graveyard_3_c_mid")]
	re_fallfest_graveyard_3_c_mid = 896u,
	[Description("re_fallfest_graveyard_3_b_low")]
	re_fallfest_graveyard_3_b_low = 897u,
	[Description("re_fallfest_graveyard_1_d_low")]
	re_fallfest_graveyard_1_d_low = 898u,
	[Description("re_fallfest_graveyard_1_b_high")]
	re_fallfest_graveyard_1_b_high = 899u,
	[Description("re_fallfest_graveyard_miniboss_g")]
	re_fallfest_graveyard_miniboss_g = 900u,
	[Description("re_fallfest_graveyard_3_e_low")]
	re_fallfest_graveyard_3_e_low = 901u,
	[Description("re_fallfest_graveyard_2_f_high")]
	re_fallfest_graveyard_2_f_high = 902u,
	[Description("re_fallfest_graveyard_2_b_high")]
	re_fallfest_graveyard_2_b_high = 903u,
	[Description("re_fallfest_graveyard_1_b_mid")]
	re_fallfest_graveyard_1_b_mid = 904u,
	[Description("re_fallfest_graveyard_3_f_high")]
	re_fallfest_graveyard_3_f_high = 905u,
	[Description("re_fallfest_graveyard_2_a_low")]
	re_fallfest_graveyard_2_a_low = 906u,
	[Description("re_fallfest_graveyard_1_e_mid")]
	re_fallfest_graveyard_1_e_mid = 907u,
	[Description("re_fallfest_graveyard_3_f_mid")]
	re_fallfest_graveyard_3_f_mid = 908u,
	[Description("re_fallfest_graveyard_3_b_high")]
	re_fallfest_graveyard_3_b_high = 909u,
	[Description("re_fallfest_graveyard_2_d_low")]
	re_fallfest_graveyard_2_d_low = 910u,
	[Description("re_fallfest_graveyard_1_c_high")]
	re_fallfest_graveyard_1_c_high = 911u,
	/// <summary>
	/// boss_a is 912 and boss_b is 913, but boss_c is 917, boss_d is 919, boss_e is 924, boss_f is
	/// 927 and boss_g is 930. The miniboss members are scattered the same way, with miniboss_a at
	/// 946 and miniboss_c at 885.
	/// </summary>
	[Description("re_fallfest_graveyard_boss_a")]
	re_fallfest_graveyard_boss_a = 912u,
	[Description("re_fallfest_graveyard_boss_b")]
	re_fallfest_graveyard_boss_b = 913u,
	[Description("re_fallfest_graveyard_3_c_low")]
	re_fallfest_graveyard_3_c_low = 914u,
	[Description("re_fallfest_graveyard_2_c_high")]
	re_fallfest_graveyard_2_c_high = 915u,
	[Description("re_fallfest_graveyard_2_b_mid")]
	re_fallfest_graveyard_2_b_mid = 916u,
	[Description("re_fallfest_graveyard_boss_c")]
	re_fallfest_graveyard_boss_c = 917u,
	[Description("re_fallfest_graveyard_2_e_mid")]
	re_fallfest_graveyard_2_e_mid = 918u,
	[Description("re_fallfest_graveyard_boss_d")]
	re_fallfest_graveyard_boss_d = 919u,
	[Description("re_fallfest_graveyard_3_c_high")]
	re_fallfest_graveyard_3_c_high = 920u,
	[Description("re_fallfest_graveyard_3_a_mid")]
	re_fallfest_graveyard_3_a_mid = 921u,
	[Description("re_fallfest_graveyard_1_c_mid")]
	re_fallfest_graveyard_1_c_mid = 922u,
	[Description("re_fallfest_graveyard_1_b_low")]
	re_fallfest_graveyard_1_b_low = 923u,
	[Description("re_fallfest_graveyard_boss_e")]
	re_fallfest_graveyard_boss_e = 924u,
	[Description("re_fallfest_graveyard_3_d_mid")]
	re_fallfest_graveyard_3_d_mid = 925u,
	[Description("re_fallfest_graveyard_1_e_low")]
	re_fallfest_graveyard_1_e_low = 926u,
	[Description("re_fallfest_graveyard_boss_f")]
	re_fallfest_graveyard_boss_f = 927u,
	[Description("re_fallfest_graveyard_3_f_low")]
	re_fallfest_graveyard_3_f_low = 928u,
	[Description("re_fallfest_graveyard_1_d_high")]
	re_fallfest_graveyard_1_d_high = 929u,
	[Description("re_fallfest_graveyard_boss_g")]
	re_fallfest_graveyard_boss_g = 930u,
	[Description("re_fallfest_graveyard_2_d_high")]
	re_fallfest_graveyard_2_d_high = 931u,
	[Description("re_fallfest_graveyard_2_c_mid")]
	re_fallfest_graveyard_2_c_mid = 932u,
	[Description("re_fallfest_graveyard_2_b_low")]
	re_fallfest_graveyard_2_b_low = 933u,
	[Description("re_fallfest_graveyard_1_f_mid")]
	re_fallfest_graveyard_1_f_mid = 934u,
	[Description("re_fallfest_graveyard_2_e_low")]
	re_fallfest_graveyard_2_e_low = 935u,
	[Description("re_fallfest_graveyard_3_d_high")]
	re_fallfest_graveyard_3_d_high = 936u,
	[Description("re_fallfest_graveyard_3_a_low")]
	re_fallfest_graveyard_3_a_low = 937u,
	[Description("re_fallfest_graveyard_1_c_low")]
	re_fallfest_graveyard_1_c_low = 938u,
	[Description("re_fallfest_graveyard_3_d_low")]
	re_fallfest_graveyard_3_d_low = 939u,
	[Description("re_fallfest_graveyard_2_f_mid")]
	re_fallfest_graveyard_2_f_mid = 940u,
	[Description("re_fallfest_graveyard_1_e_high")]
	re_fallfest_graveyard_1_e_high = 941u,
	[Description("re_fallfest_graveyard_1_a_mid")]
	re_fallfest_graveyard_1_a_mid = 942u,
	[Description("re_fallfest_graveyard_3_b_mid")]
	re_fallfest_graveyard_3_b_mid = 943u,
	[Description("re_fallfest_graveyard_1_d_mid")]
	re_fallfest_graveyard_1_d_mid = 944u,
	/// <summary>
	/// 1_a_high is 945, and miniboss_a, at 946, has the highest value among the miniboss members.
	/// The graveyard block ends at 952 with 2_a_high.
	/// </summary>
	[Description("re_fallfest_graveyard_1_a_high")]
	re_fallfest_graveyard_1_a_high = 945u,
	[Description("re_fallfest_graveyard_miniboss_a")]
	re_fallfest_graveyard_miniboss_a = 946u,
	[Description("re_fallfest_graveyard_3_e_mid")]
	re_fallfest_graveyard_3_e_mid = 947u,
	[Description("re_fallfest_graveyard_2_e_high")]
	re_fallfest_graveyard_2_e_high = 948u,
	[Description("re_fallfest_graveyard_2_c_low")]
	re_fallfest_graveyard_2_c_low = 949u,
	[Description("re_fallfest_graveyard_1_f_low")]
	re_fallfest_graveyard_1_f_low = 950u,
	[Description("re_fallfest_graveyard_miniboss_b")]
	re_fallfest_graveyard_miniboss_b = 951u,
	[Description("re_fallfest_graveyard_2_a_high")]
	re_fallfest_graveyard_2_a_high = 952u,
	/// <summary>
	/// The re_sharn_ members start at 953 and run without a break through 1006. The numbered vaunt,
	/// boromar and daask members are interleaved with single creature names rather than grouped.
	/// </summary>
	[Description("re_sharn_shield_guardian")]
	re_sharn_shield_guardian = 953u,
	[Description("re_sharn_magefire_cannon")]
	re_sharn_magefire_cannon = 954u,
	[Description("re_sharn_vaunt_1")]
	re_sharn_vaunt_1 = 955u,
	[Description("re_sharn_boromar_1")]
	re_sharn_boromar_1 = 956u,
	[Description("re_sharn_vaunt_2")]
	re_sharn_vaunt_2 = 957u,
	[Description("re_sharn_manticore")]
	re_sharn_manticore = 958u,
	[Description("re_sharn_feral_dog")]
	re_sharn_feral_dog = 959u,
	[Description("re_sharn_boromar_2")]
	re_sharn_boromar_2 = 960u,
	[Description("re_sharn_vaunt_3")]
	re_sharn_vaunt_3 = 961u,
	[Description("re_sharn_crab")]
	re_sharn_crab = 962u,
	[Description("re_sharn_mephit")]
	re_sharn_mephit = 963u,
	[Description("re_sharn_daask_1")]
	re_sharn_daask_1 = 964u,
	[Description("re_sharn_boromar_3")]
	re_sharn_boromar_3 = 965u,
	[Description("re_sharn_vaunt_4")]
	re_sharn_vaunt_4 = 966u,
	[Description("re_sharn_elemental")]
	re_sharn_elemental = 967u,
	[Description("re_sharn_beetle")]
	re_sharn_beetle = 968u,
	[Description("re_sharn_daask_2")]
	re_sharn_daask_2 = 969u,
	[Description("re_sharn_boromar_4")]
	re_sharn_boromar_4 = 970u,
	[Description("re_sharn_vaunt_5")]
	re_sharn_vaunt_5 = 971u,
	[Description("re_sharn_griffon")]
	re_sharn_griffon = 972u,
	[Description("re_sharn_rust_monster")]
	re_sharn_rust_monster = 973u,
	[Description("re_sharn_iron_defender")]
	re_sharn_iron_defender = 974u,
	[Description("re_sharn_daask_3")]
	re_sharn_daask_3 = 975u,
	[Description("re_sharn_boromar_5")]
	re_sharn_boromar_5 = 976u,
	[Description("re_sharn_daask_4")]
	re_sharn_daask_4 = 977u,
	[Description("re_sharn_crayfish")]
	re_sharn_crayfish = 978u,
	[Description("re_sharn_forgewraith")]
	re_sharn_forgewraith = 979u,
	[Description("re_sharn_golem")]
	re_sharn_golem = 980u,
	[Description("re_sharn_daask_5")]
	re_sharn_daask_5 = 981u,
	[Description("re_sharn_daask_6")]
	re_sharn_daask_6 = 982u,
	[Description("re_sharn_daask_7")]
	re_sharn_daask_7 = 983u,
	[Description("re_sharn_daask_8")]
	re_sharn_daask_8 = 984u,
	/// <summary>
	/// re_sharn_daask_10 is 985 and re_sharn_daask_9 is 986, so _10 has the lower value. Sorting
	/// these members by name as strings puts "daask_10" before "daask_2", which differs again from
	/// both numeric suffix order and value order.
	/// </summary>
	[Description("re_sharn_daask_10")]
	re_sharn_daask_10 = 985u,
	[Description("re_sharn_daask_9")]
	re_sharn_daask_9 = 986u,
	[Description("re_sharn_security_drone")]
	re_sharn_security_drone = 987u,
	[Description("re_sharn_warforged")]
	re_sharn_warforged = 988u,
	[Description("re_sharn_worker_construct")]
	re_sharn_worker_construct = 989u,
	[Description("re_sharn_spider")]
	re_sharn_spider = 990u,
	[Description("re_sharn_wererat")]
	re_sharn_wererat = 991u,
	/// <summary>
	/// The re_sharn_ rare members take 992 to 1003. Then the warforged and daask workers take 1004
	/// to 1006.
	/// </summary>
	[Description("re_sharn_alcorinsforge_halfling_rare")]
	re_sharn_alcorinsforge_halfling_rare = 992u,
	[Description("re_sharn_village_troll_rare")]
	re_sharn_village_troll_rare = 993u,
	[Description("re_sharn_ruins_goblin_rare")]
	re_sharn_ruins_goblin_rare = 994u,
	[Description("re_sharn_ruins_clawfoot_rare")]
	re_sharn_ruins_clawfoot_rare = 995u,
	[Description("re_sharn_village_bugbear_rare")]
	re_sharn_village_bugbear_rare = 996u,
	[Description("re_sharn_destroyedforge_forgewraith_rare")]
	re_sharn_destroyedforge_forgewraith_rare = 997u,
	[Description("re_sharn_alcorinsforge_shieldguardian_rare")]
	re_sharn_alcorinsforge_shieldguardian_rare = 998u,
	[Description("re_sharn_destroyedforge_vaunt_rare")]
	re_sharn_destroyedforge_vaunt_rare = 999u,
	[Description("re_sharn_ruins_tiefling_rare")]
	re_sharn_ruins_tiefling_rare = 1000u,
	[Description("re_sharn_alcorinsforge_workerconstruct_rare")]
	re_sharn_alcorinsforge_workerconstruct_rare = 1001u,
	[Description("re_sharn_ruins_warforged_rare")]
	re_sharn_ruins_warforged_rare = 1002u,
	[Description("re_sharn_magmafalls_tiefling_rare")]
	re_sharn_magmafalls_tiefling_rare = 1003u,
	[Description("re_sharn_warforged_workers")]
	re_sharn_warforged_workers = 1004u,
	[Description("re_sharn_daask_workers_1")]
	re_sharn_daask_workers_1 = 1005u,
	[Description("re_sharn_daask_workers_2")]
	re_sharn_daask_workers_2 = 1006u,
	/// <summary>
	/// The enum closes with two re_sh_landscape_ members at 1007 and 1008, far from the other
	/// members with that prefix. The prefix of a name says nothing about where its value falls.
	/// </summary>
	[Description("re_sh_landscape_med_rare_mage")]
	re_sh_landscape_med_rare_mage = 1007u,
	/// <summary>
	/// 1008 is the largest value, so the lowest value above every member is 1009. This last member
	/// has no trailing comma, so appending a member needs a comma after 1008u. Every value fits
	/// easily in uint, and in int as well, so the casts (uint) and (int) on any member are exact.
	/// </summary>
	[Description("re_sh_landscape_med_rare_shade")]
	re_sh_landscape_med_rare_shade = 1008u
}
