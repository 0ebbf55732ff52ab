/*
 * Defines a uint-backed list of character-generation advice values. Every named value after Undef
 * is spelled as three underscore-separated parts: an advice category (Feat, Skill, Ability or
 * Spell), a class, and a race or variant suffix. Each member carries a System.ComponentModel
 * Description whose text repeats the member name, so ToString and the attribute give the same
 * string. Values are set explicitly and run without gaps from 0 to 1680, skip 1681 through 1800,
 * then resume at 1801 through 1860 for the names ending in Default. Within each run the order is
 * neither alphabetical nor grouped by category, so no part of a name can be computed from its
 * number.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
	/// <summary>
	/// The EnumSource attribute and its number apply to the type as a whole, not to any single
	/// member. Because the underlying type is uint, any uint can be cast to this enum. For example,
	/// (CharGenAdviceType)1700u compiles, has no name, and its ToString returns the digits "1700".
	/// Enum.IsDefined returns false for it, and reflection finds no field named "1700", so there is
	/// no Description to read. Callers that take raw numbers from outside need that check before
	/// treating a value as named.
	/// </summary>
	[EnumSource( 587202957 )]
	public enum CharGenAdviceType : uint
	{
		/// <summary>
		/// Undef is the only value 0 and so equals default(CharGenAdviceType). Unassigned fields,
		/// fresh arrays and the out value of a failed Enum.TryParse all read as Undef rather than
		/// as any real advice entry. It is also the only name with no underscore: splitting "Undef"
		/// on '_' yields one part, while every other member yields exactly three. Code that splits
		/// names must handle that case before indexing parts [1] or [2].
		/// </summary>
		[Description("Undef")]
		Undef = 0,
		/// <summary>
		/// Values 1 through 180 use nine class segments (Wizard, Bard, Fighter, Barbarian, Paladin,
		/// Ranger, Cleric, Sorcerer, Rogue) and five suffixes (Elf, Human, Dwarf, Halfling,
		/// Warforged). With four categories that gives 9 × 5 × 4 = 180 names for 180 values, so
		/// each pairing appears once. The numbers follow no stride. Feat_Wizard_Elf is 1,
		/// Feat_Wizard_Human is 2 and Skill_Wizard_Elf is 4, so the category cannot be taken from
		/// the value modulo 4 or from any range.
		/// </summary>
		[Description("Feat_Wizard_Elf")]
		Feat_Wizard_Elf = 1,
		[Description("Feat_Wizard_Human")]
		Feat_Wizard_Human = 2,
		[Description("Feat_Bard_Human")]
		Feat_Bard_Human = 3,
		/// <summary>
		/// Splitting "Skill_Wizard_Elf" on '_' gives "Skill", "Wizard", "Elf". That three-part
		/// shape holds for every member except Undef, because no class or suffix segment contains
		/// an underscore of its own.
		/// </summary>
		[Description("Skill_Wizard_Elf")]
		Skill_Wizard_Elf = 4,
		[Description("Ability_Wizard_Dwarf")]
		Ability_Wizard_Dwarf = 5,
		/// <summary>
		/// A Spell category is not limited to spell-casting class names. Spell_Ranger_Human sits
		/// here, and Spell_Fighter_Elf (48) and Spell_Barbarian_Elf (51) appear further on. Code
		/// must not assume any category applies only to certain classes.
		/// </summary>
		[Description("Spell_Ranger_Human")]
		Spell_Ranger_Human = 6,
		[Description("Feat_Fighter_Halfling")]
		Feat_Fighter_Halfling = 7,
		[Description("Feat_Bard_Warforged")]
		Feat_Bard_Warforged = 8,
		[Description("Feat_Barbarian_Warforged")]
		Feat_Barbarian_Warforged = 9,
		/// <summary>
		/// Ability entries for the Barbarian class appear at 13, 20, 60, 119 and 180 for its five
		/// suffixes in this first run. Related names are scattered, so finding all entries for one
		/// class means scanning every member rather than reading a slice of values.
		/// </summary>
		[Description("Feat_Barbarian_Elf")]
		Feat_Barbarian_Elf = 10,
		[Description("Skill_Paladin_Dwarf")]
		Skill_Paladin_Dwarf = 11,
		[Description("Skill_Paladin_Human")]
		Skill_Paladin_Human = 12,
		[Description("Ability_Barbarian_Elf")]
		Ability_Barbarian_Elf = 13,
		[Description("Spell_Paladin_Halfling")]
		Spell_Paladin_Halfling = 14,
		[Description("Spell_Bard_Human")]
		Spell_Bard_Human = 15,
		[Description("Feat_Cleric_Dwarf")]
		Feat_Cleric_Dwarf = 16,
		[Description("Skill_Ranger_Warforged")]
		Skill_Ranger_Warforged = 17,
		[Description("Skill_Fighter_Halfling")]
		Skill_Fighter_Halfling = 18,
		/// <summary>
		/// Spell_Fighter_Elf and its neighbours show that names are not grouped by class either.
		/// Fighter, Cleric and Barbarian spell entries sit next to one another at 48 through 51.
		/// </summary>
		[Description("Skill_Bard_Dwarf")]
		Skill_Bard_Dwarf = 19,
		[Description("Ability_Barbarian_Dwarf")]
		Ability_Barbarian_Dwarf = 20,
		[Description("Spell_Cleric_Human")]
		Spell_Cleric_Human = 21,
		[Description("Feat_Cleric_Elf")]
		Feat_Cleric_Elf = 22,
		[Description("Feat_Bard_Elf")]
		Feat_Bard_Elf = 23,
		[Description("Feat_Barbarian_Human")]
		Feat_Barbarian_Human = 24,
		/// <summary>
		/// Changing any explicit number here changes the meaning of every stored or transmitted
		/// value. A saved 60 would decode to whatever name then holds 60, not to
		/// Ability_Barbarian_Warforged. The numbers must stay fixed once used outside the process.
		/// </summary>
		[Description("Skill_Sorcerer_Dwarf")]
		Skill_Sorcerer_Dwarf = 25,
		[Description("Skill_Ranger_Dwarf")]
		Skill_Ranger_Dwarf = 26,
		[Description("Ability_Sorcerer_Warforged")]
		Ability_Sorcerer_Warforged = 27,
		[Description("Ability_Cleric_Warforged")]
		Ability_Cleric_Warforged = 28,
		[Description("Feat_Wizard_Dwarf")]
		Feat_Wizard_Dwarf = 29,
		[Description("Skill_Rogue_Human")]
		Skill_Rogue_Human = 30,
		[Description("Spell_Ranger_Dwarf")]
		Spell_Ranger_Dwarf = 31,
		[Description("Feat_Sorcerer_Elf")]
		Feat_Sorcerer_Elf = 32,
		[Description("Skill_Sorcerer_Elf")]
		Skill_Sorcerer_Elf = 33,
		[Description("Skill_Fighter_Human")]
		Skill_Fighter_Human = 34,
		[Description("Skill_Cleric_Halfling")]
		Skill_Cleric_Halfling = 35,
		[Description("Ability_Wizard_Halfling")]
		Ability_Wizard_Halfling = 36,
		[Description("Ability_Sorcerer_Elf")]
		Ability_Sorcerer_Elf = 37,
		[Description("Ability_Rogue_Halfling")]
		Ability_Rogue_Halfling = 38,
		[Description("Ability_Bard_Halfling")]
		Ability_Bard_Halfling = 39,
		/// <summary>
		/// Feat_Rogue_Dwarf = 90 lies halfway through the first run. Its sibling Feat_Rogue_Human
		/// is 73 and Feat_Rogue_Halfling is 83, which is another example of the absence of any
		/// ordering by class or suffix.
		/// </summary>
		[Description("Spell_Wizard_Warforged")]
		Spell_Wizard_Warforged = 40,
		[Description("Spell_Rogue_Human")]
		Spell_Rogue_Human = 41,
		[Description("Feat_Cleric_Halfling")]
		Feat_Cleric_Halfling = 42,
		[Description("Skill_Wizard_Dwarf")]
		Skill_Wizard_Dwarf = 43,
		[Description("Skill_Ranger_Halfling")]
		Skill_Ranger_Halfling = 44,
		[Description("Skill_Cleric_Elf")]
		Skill_Cleric_Elf = 45,
		[Description("Ability_Sorcerer_Human")]
		Ability_Sorcerer_Human = 46,
		[Description("Ability_Ranger_Dwarf")]
		Ability_Ranger_Dwarf = 47,
		[Description("Spell_Fighter_Elf")]
		Spell_Fighter_Elf = 48,
		[Description("Spell_Cleric_Halfling")]
		Spell_Cleric_Halfling = 49,
		[Description("Spell_Cleric_Dwarf")]
		Spell_Cleric_Dwarf = 50,
		[Description("Spell_Barbarian_Elf")]
		Spell_Barbarian_Elf = 51,
		[Description("Feat_Wizard_Halfling")]
		Feat_Wizard_Halfling = 52,
		[Description("Skill_Sorcerer_Warforged")]
		Skill_Sorcerer_Warforged = 53,
		[Description("Skill_Rogue_Elf")]
		Skill_Rogue_Elf = 54,
		/// <summary>
		/// Spell_Sorcerer_Halfling and Spell_Sorcerer_Dwarf are adjacent at 120 and 121.
		/// Spell_Sorcerer_Human is 88 and Spell_Sorcerer_Elf is 129, so a suffix-to-offset table
		/// cannot replace a name lookup.
		/// </summary>
		[Description("Skill_Fighter_Dwarf")]
		Skill_Fighter_Dwarf = 55,
		[Description("Skill_Bard_Elf")]
		Skill_Bard_Elf = 56,
		[Description("Skill_Barbarian_Halfling")]
		Skill_Barbarian_Halfling = 57,
		[Description("Ability_Wizard_Human")]
		Ability_Wizard_Human = 58,
		[Description("Ability_Rogue_Dwarf")]
		Ability_Rogue_Dwarf = 59,
		[Description("Ability_Barbarian_Warforged")]
		Ability_Barbarian_Warforged = 60,
		[Description("Spell_Sorcerer_Warforged")]
		Spell_Sorcerer_Warforged = 61,
		[Description("Spell_Ranger_Warforged")]
		Spell_Ranger_Warforged = 62,
		[Description("Spell_Fighter_Halfling")]
		Spell_Fighter_Halfling = 63,
		[Description("Spell_Barbarian_Warforged")]
		Spell_Barbarian_Warforged = 64,
		[Description("Spell_Barbarian_Dwarf")]
		Spell_Barbarian_Dwarf = 65,
		[Description("Skill_Rogue_Halfling")]
		Skill_Rogue_Halfling = 66,
		[Description("Skill_Cleric_Human")]
		Skill_Cleric_Human = 67,
		[Description("Ability_Wizard_Warforged")]
		Ability_Wizard_Warforged = 68,
		[Description("Ability_Rogue_Human")]
		Ability_Rogue_Human = 69,
		/// <summary>
		/// Ability_Wizard_Elf = 150, while Ability_Wizard_Dwarf is 5 and Ability_Wizard_Human is
		/// 58. All Wizard ability entries for these five suffixes fall inside 1–180, but at no
		/// regular spacing.
		/// </summary>
		[Description("Ability_Ranger_Warforged")]
		Ability_Ranger_Warforged = 70,
		[Description("Spell_Paladin_Elf")]
		Spell_Paladin_Elf = 71,
		[Description("Spell_Paladin_Human")]
		Spell_Paladin_Human = 72,
		[Description("Feat_Rogue_Human")]
		Feat_Rogue_Human = 73,
		[Description("Feat_Fighter_Human")]
		Feat_Fighter_Human = 74,
		[Description("Skill_Wizard_Warforged")]
		Skill_Wizard_Warforged = 75,
		[Description("Skill_Wizard_Halfling")]
		Skill_Wizard_Halfling = 76,
		[Description("Skill_Wizard_Human")]
		Skill_Wizard_Human = 77,
		[Description("Skill_Paladin_Halfling")]
		Skill_Paladin_Halfling = 78,
		[Description("Ability_Bard_Human")]
		Ability_Bard_Human = 79,
		[Description("Spell_Rogue_Elf")]
		Spell_Rogue_Elf = 80,
		[Description("Spell_Cleric_Elf")]
		Spell_Cleric_Elf = 81,
		[Description("Feat_Sorcerer_Halfling")]
		Feat_Sorcerer_Halfling = 82,
		[Description("Feat_Rogue_Halfling")]
		Feat_Rogue_Halfling = 83,
		[Description("Feat_Bard_Halfling")]
		Feat_Bard_Halfling = 84,
		/// <summary>
		/// Ability_Barbarian_Halfling = 180 closes the run of the first five suffixes. Everything
		/// from 181 on introduces new suffixes or new class segments.
		/// </summary>
		[Description("Skill_Fighter_Elf")]
		Skill_Fighter_Elf = 85,
		[Description("Ability_Fighter_Warforged")]
		Ability_Fighter_Warforged = 86,
		[Description("Spell_Wizard_Human")]
		Spell_Wizard_Human = 87,
		[Description("Spell_Sorcerer_Human")]
		Spell_Sorcerer_Human = 88,
		[Description("Spell_Ranger_Halfling")]
		Spell_Ranger_Halfling = 89,
		[Description("Feat_Rogue_Dwarf")]
		Feat_Rogue_Dwarf = 90,
		[Description("Feat_Bard_Dwarf")]
		Feat_Bard_Dwarf = 91,
		[Description("Ability_Sorcerer_Halfling")]
		Ability_Sorcerer_Halfling = 92,
		[Description("Ability_Paladin_Human")]
		Ability_Paladin_Human = 93,
		[Description("Spell_Rogue_Dwarf")]
		Spell_Rogue_Dwarf = 94,
		[Description("Spell_Paladin_Dwarf")]
		Spell_Paladin_Dwarf = 95,
		[Description("Spell_Bard_Halfling")]
		Spell_Bard_Halfling = 96,
		[Description("Spell_Barbarian_Halfling")]
		Spell_Barbarian_Halfling = 97,
		[Description("Feat_Wizard_Warforged")]
		Feat_Wizard_Warforged = 98,
		[Description("Feat_Sorcerer_Warforged")]
		Feat_Sorcerer_Warforged = 99,
		[Description("Feat_Sorcerer_Human")]
		Feat_Sorcerer_Human = 100,
		[Description("Feat_Ranger_Elf")]
		Feat_Ranger_Elf = 101,
		[Description("Feat_Cleric_Warforged")]
		Feat_Cleric_Warforged = 102,
		[Description("Skill_Ranger_Human")]
		Skill_Ranger_Human = 103,
		[Description("Ability_Cleric_Halfling")]
		Ability_Cleric_Halfling = 104,
		[Description("Ability_Bard_Elf")]
		Ability_Bard_Elf = 105,
		[Description("Skill_Paladin_Elf")]
		Skill_Paladin_Elf = 106,
		[Description("Skill_Barbarian_Human")]
		Skill_Barbarian_Human = 107,
		[Description("Ability_Rogue_Warforged")]
		Ability_Rogue_Warforged = 108,
		[Description("Skill_Cleric_Warforged")]
		Skill_Cleric_Warforged = 109,
		[Description("Ability_Ranger_Halfling")]
		Ability_Ranger_Halfling = 110,
		[Description("Ability_Ranger_Elf")]
		Ability_Ranger_Elf = 111,
		[Description("Ability_Bard_Dwarf")]
		Ability_Bard_Dwarf = 112,
		[Description("Spell_Bard_Warforged")]
		Spell_Bard_Warforged = 113,
		[Description("Spell_Barbarian_Human")]
		Spell_Barbarian_Human = 114,
		[Description("Feat_Paladin_Halfling")]
		Feat_Paladin_Halfling = 115,
		[Description("Feat_Paladin_Elf")]
		Feat_Paladin_Elf = 116,
		[Description("Skill_Rogue_Dwarf")]
		Skill_Rogue_Dwarf = 117,
		[Description("Ability_Fighter_Elf")]
		Ability_Fighter_Elf = 118,
		[Description("Ability_Barbarian_Human")]
		Ability_Barbarian_Human = 119,
		[Description("Spell_Sorcerer_Halfling")]
		Spell_Sorcerer_Halfling = 120,
		[Description("Spell_Sorcerer_Dwarf")]
		Spell_Sorcerer_Dwarf = 121,
		[Description("Spell_Fighter_Warforged")]
		Spell_Fighter_Warforged = 122,
		[Description("Feat_Paladin_Dwarf")]
		Feat_Paladin_Dwarf = 123,
		[Description("Skill_Ranger_Elf")]
		Skill_Ranger_Elf = 124,
		[Description("Skill_Cleric_Dwarf")]
		Skill_Cleric_Dwarf = 125,
		[Description("Ability_Sorcerer_Dwarf")]
		Ability_Sorcerer_Dwarf = 126,
		[Description("Ability_Rogue_Elf")]
		Ability_Rogue_Elf = 127,
		[Description("Ability_Paladin_Warforged")]
		Ability_Paladin_Warforged = 128,
		[Description("Spell_Sorcerer_Elf")]
		Spell_Sorcerer_Elf = 129,
		[Description("Skill_Barbarian_Warforged")]
		Skill_Barbarian_Warforged = 130,
		[Description("Ability_Paladin_Halfling")]
		Ability_Paladin_Halfling = 131,
		[Description("Ability_Paladin_Dwarf")]
		Ability_Paladin_Dwarf = 132,
		[Description("Ability_Paladin_Elf")]
		Ability_Paladin_Elf = 133,
		[Description("Ability_Cleric_Human")]
		Ability_Cleric_Human = 134,
		[Description("Ability_Bard_Warforged")]
		Ability_Bard_Warforged = 135,
		[Description("Spell_Wizard_Dwarf")]
		Spell_Wizard_Dwarf = 136,
		[Description("Spell_Rogue_Warforged")]
		Spell_Rogue_Warforged = 137,
		[Description("Spell_Cleric_Warforged")]
		Spell_Cleric_Warforged = 138,
		[Description("Feat_Ranger_Warforged")]
		Feat_Ranger_Warforged = 139,
		[Description("Feat_Barbarian_Halfling")]
		Feat_Barbarian_Halfling = 140,
		[Description("Feat_Barbarian_Dwarf")]
		Feat_Barbarian_Dwarf = 141,
		[Description("Skill_Sorcerer_Halfling")]
		Skill_Sorcerer_Halfling = 142,
		[Description("Ability_Cleric_Dwarf")]
		Ability_Cleric_Dwarf = 143,
		[Description("Spell_Paladin_Warforged")]
		Spell_Paladin_Warforged = 144,
		[Description("Feat_Sorcerer_Dwarf")]
		Feat_Sorcerer_Dwarf = 145,
		[Description("Feat_Ranger_Halfling")]
		Feat_Ranger_Halfling = 146,
		[Description("Feat_Ranger_Dwarf")]
		Feat_Ranger_Dwarf = 147,
		[Description("Feat_Cleric_Human")]
		Feat_Cleric_Human = 148,
		[Description("Skill_Barbarian_Dwarf")]
		Skill_Barbarian_Dwarf = 149,
		[Description("Ability_Wizard_Elf")]
		Ability_Wizard_Elf = 150,
		[Description("Spell_Wizard_Halfling")]
		Spell_Wizard_Halfling = 151,
		[Description("Spell_Wizard_Elf")]
		Spell_Wizard_Elf = 152,
		[Description("Feat_Rogue_Elf")]
		Feat_Rogue_Elf = 153,
		[Description("Feat_Paladin_Warforged")]
		Feat_Paladin_Warforged = 154,
		[Description("Feat_Paladin_Human")]
		Feat_Paladin_Human = 155,
		[Description("Skill_Rogue_Warforged")]
		Skill_Rogue_Warforged = 156,
		[Description("Ability_Cleric_Elf")]
		Ability_Cleric_Elf = 157,
		[Description("Spell_Rogue_Halfling")]
		Spell_Rogue_Halfling = 158,
		[Description("Spell_Fighter_Dwarf")]
		Spell_Fighter_Dwarf = 159,
		[Description("Feat_Ranger_Human")]
		Feat_Ranger_Human = 160,
		[Description("Feat_Fighter_Elf")]
		Feat_Fighter_Elf = 161,
		[Description("Skill_Sorcerer_Human")]
		Skill_Sorcerer_Human = 162,
		[Description("Skill_Paladin_Warforged")]
		Skill_Paladin_Warforged = 163,
		[Description("Skill_Fighter_Warforged")]
		Skill_Fighter_Warforged = 164,
		[Description("Skill_Bard_Warforged")]
		Skill_Bard_Warforged = 165,
		[Description("Skill_Bard_Halfling")]
		Skill_Bard_Halfling = 166,
		[Description("Skill_Bard_Human")]
		Skill_Bard_Human = 167,
		[Description("Skill_Barbarian_Elf")]
		Skill_Barbarian_Elf = 168,
		[Description("Spell_Ranger_Elf")]
		Spell_Ranger_Elf = 169,
		[Description("Spell_Fighter_Human")]
		Spell_Fighter_Human = 170,
		[Description("Spell_Bard_Dwarf")]
		Spell_Bard_Dwarf = 171,
		[Description("Spell_Bard_Elf")]
		Spell_Bard_Elf = 172,
		[Description("Feat_Rogue_Warforged")]
		Feat_Rogue_Warforged = 173,
		[Description("Feat_Fighter_Warforged")]
		Feat_Fighter_Warforged = 174,
		[Description("Feat_Fighter_Dwarf")]
		Feat_Fighter_Dwarf = 175,
		[Description("Ability_Ranger_Human")]
		Ability_Ranger_Human = 176,
		[Description("Ability_Fighter_Halfling")]
		Ability_Fighter_Halfling = 177,
		[Description("Ability_Fighter_Dwarf")]
		Ability_Fighter_Dwarf = 178,
		[Description("Ability_Fighter_Human")]
		Ability_Fighter_Human = 179,
		[Description("Ability_Barbarian_Halfling")]
		Ability_Barbarian_Halfling = 180,
		/// <summary>
		/// Values 181 through 216 add the Drow suffix for the same nine classes as 1–180. That
		/// gives 9 × 4 = 36 names for 36 values. No Monk, FavoredSoul or later class appears with
		/// Drow in this run; those pairings are defined in their own later runs.
		/// </summary>
		[Description("Feat_Paladin_Drow")]
		Feat_Paladin_Drow = 181,
		[Description("Ability_Fighter_Drow")]
		Ability_Fighter_Drow = 182,
		[Description("Ability_Sorcerer_Drow")]
		Ability_Sorcerer_Drow = 183,
		[Description("Spell_Wizard_Drow")]
		Spell_Wizard_Drow = 184,
		[Description("Spell_Fighter_Drow")]
		Spell_Fighter_Drow = 185,
		[Description("Ability_Rogue_Drow")]
		Ability_Rogue_Drow = 186,
		[Description("Feat_Fighter_Drow")]
		Feat_Fighter_Drow = 187,
		[Description("Skill_Sorcerer_Drow")]
		Skill_Sorcerer_Drow = 188,
		[Description("Skill_Fighter_Drow")]
		Skill_Fighter_Drow = 189,
		[Description("Spell_Cleric_Drow")]
		Spell_Cleric_Drow = 190,
		[Description("Ability_Wizard_Drow")]
		Ability_Wizard_Drow = 191,
		[Description("Spell_Bard_Drow")]
		Spell_Bard_Drow = 192,
		[Description("Skill_Wizard_Drow")]
		Skill_Wizard_Drow = 193,
		[Description("Skill_Paladin_Drow")]
		Skill_Paladin_Drow = 194,
		/// <summary>
		/// Ability_Paladin_Drow = 195 sits mid-run. Its Feat and Skill siblings are 181 and 194,
		/// again unrelated in spacing.
		/// </summary>
		[Description("Ability_Paladin_Drow")]
		Ability_Paladin_Drow = 195,
		[Description("Feat_Sorcerer_Drow")]
		Feat_Sorcerer_Drow = 196,
		[Description("Skill_Cleric_Drow")]
		Skill_Cleric_Drow = 197,
		[Description("Skill_Barbarian_Drow")]
		Skill_Barbarian_Drow = 198,
		[Description("Feat_Wizard_Drow")]
		Feat_Wizard_Drow = 199,
		[Description("Spell_Sorcerer_Drow")]
		Spell_Sorcerer_Drow = 200,
		[Description("Spell_Paladin_Drow")]
		Spell_Paladin_Drow = 201,
		[Description("Spell_Rogue_Drow")]
		Spell_Rogue_Drow = 202,
		[Description("Feat_Barbarian_Drow")]
		Feat_Barbarian_Drow = 203,
		[Description("Ability_Bard_Drow")]
		Ability_Bard_Drow = 204,
		[Description("Skill_Ranger_Drow")]
		Skill_Ranger_Drow = 205,
		[Description("Spell_Barbarian_Drow")]
		Spell_Barbarian_Drow = 206,
		[Description("Feat_Cleric_Drow")]
		Feat_Cleric_Drow = 207,
		[Description("Feat_Bard_Drow")]
		Feat_Bard_Drow = 208,
		[Description("Spell_Ranger_Drow")]
		Spell_Ranger_Drow = 209,
		[Description("Skill_Bard_Drow")]
		Skill_Bard_Drow = 210,
		[Description("Ability_Ranger_Drow")]
		Ability_Ranger_Drow = 211,
		[Description("Ability_Barbarian_Drow")]
		Ability_Barbarian_Drow = 212,
		[Description("Feat_Ranger_Drow")]
		Feat_Ranger_Drow = 213,
		[Description("Feat_Rogue_Drow")]
		Feat_Rogue_Drow = 214,
		[Description("Skill_Rogue_Drow")]
		Skill_Rogue_Drow = 215,
		[Description("Ability_Cleric_Drow")]
		Ability_Cleric_Drow = 216,
		/// <summary>
		/// Values 217 through 240 introduce the Monk class segment for six suffixes: Human, Elf,
		/// Dwarf, Halfling, Warforged and Drow. That gives 6 × 4 = 24 names for 24 values. Monk
		/// entries for later suffixes live outside this run, for example Feat_Monk_HalfElf at 282.
		/// The value alone does not tell which class a member belongs to.
		/// </summary>
		[Description("Ability_Monk_Human")]
		Ability_Monk_Human = 217,
		[Description("Spell_Monk_Drow")]
		Spell_Monk_Drow = 218,
		[Description("Spell_Monk_Elf")]
		Spell_Monk_Elf = 219,
		[Description("Skill_Monk_Halfling")]
		Skill_Monk_Halfling = 220,
		[Description("Skill_Monk_Warforged")]
		Skill_Monk_Warforged = 221,
		[Description("Ability_Monk_Halfling")]
		Ability_Monk_Halfling = 222,
		[Description("Spell_Monk_Warforged")]
		Spell_Monk_Warforged = 223,
		[Description("Ability_Monk_Warforged")]
		Ability_Monk_Warforged = 224,
		[Description("Feat_Monk_Halfling")]
		Feat_Monk_Halfling = 225,
		[Description("Feat_Monk_Warforged")]
		Feat_Monk_Warforged = 226,
		[Description("Skill_Monk_Dwarf")]
		Skill_Monk_Dwarf = 227,
		[Description("Spell_Monk_Halfling")]
		Spell_Monk_Halfling = 228,
		[Description("Feat_Monk_Elf")]
		Feat_Monk_Elf = 229,
		/// <summary>
		/// Ability_Monk_Drow = 230 uses a suffix first seen in 181–216. The class run and the
		/// suffix run do not line up, so a value can be in the Monk run and still carry an older
		/// suffix.
		/// </summary>
		[Description("Ability_Monk_Drow")]
		Ability_Monk_Drow = 230,
		[Description("Spell_Monk_Human")]
		Spell_Monk_Human = 231,
		[Description("Feat_Monk_Drow")]
		Feat_Monk_Drow = 232,
		[Description("Ability_Monk_Elf")]
		Ability_Monk_Elf = 233,
		[Description("Feat_Monk_Dwarf")]
		Feat_Monk_Dwarf = 234,
		[Description("Feat_Monk_Human")]
		Feat_Monk_Human = 235,
		[Description("Ability_Monk_Dwarf")]
		Ability_Monk_Dwarf = 236,
		[Description("Spell_Monk_Dwarf")]
		Spell_Monk_Dwarf = 237,
		[Description("Skill_Monk_Drow")]
		Skill_Monk_Drow = 238,
		[Description("Skill_Monk_Human")]
		Skill_Monk_Human = 239,
		[Description("Skill_Monk_Elf")]
		Skill_Monk_Elf = 240,
		/// <summary>
		/// Values 241 through 264 add the FavoredSoul class segment for the same six suffixes as
		/// the Monk run, 24 names in all. FavoredSoul is written as one word with no underscore.
		/// Splitting "Spell_FavoredSoul_Elf" on '_' still yields three parts, with "FavoredSoul" as
		/// the class.
		/// </summary>
		[Description("Spell_FavoredSoul_Elf")]
		Spell_FavoredSoul_Elf = 241,
		[Description("Skill_FavoredSoul_Drow")]
		Skill_FavoredSoul_Drow = 242,
		[Description("Spell_FavoredSoul_Human")]
		Spell_FavoredSoul_Human = 243,
		[Description("Feat_FavoredSoul_Drow")]
		Feat_FavoredSoul_Drow = 244,
		[Description("Feat_FavoredSoul_Warforged")]
		Feat_FavoredSoul_Warforged = 245,
		[Description("Ability_FavoredSoul_Dwarf")]
		Ability_FavoredSoul_Dwarf = 246,
		[Description("Spell_FavoredSoul_Drow")]
		Spell_FavoredSoul_Drow = 247,
		[Description("Spell_FavoredSoul_Dwarf")]
		Spell_FavoredSoul_Dwarf = 248,
		[Description("Feat_FavoredSoul_Halfling")]
		Feat_FavoredSoul_Halfling = 249,
		[Description("Ability_FavoredSoul_Halfling")]
		Ability_FavoredSoul_Halfling = 250,
		[Description("Feat_FavoredSoul_Dwarf")]
		Feat_FavoredSoul_Dwarf = 251,
		[Description("Skill_FavoredSoul_Halfling")]
		Skill_FavoredSoul_Halfling = 252,
		[Description("Feat_FavoredSoul_Elf")]
		Feat_FavoredSoul_Elf = 253,
		[Description("Feat_FavoredSoul_Human")]
		Feat_FavoredSoul_Human = 254,
		/// <summary>
		/// Ability_FavoredSoul_Elf = 255 is the largest value that fits in one byte. Values from
		/// 256 on need more than eight bits, which matters only if a caller narrows the uint. The
		/// enum itself holds them without loss.
		/// </summary>
		[Description("Ability_FavoredSoul_Elf")]
		Ability_FavoredSoul_Elf = 255,
		[Description("Skill_FavoredSoul_Human")]
		Skill_FavoredSoul_Human = 256,
		[Description("Spell_FavoredSoul_Warforged")]
		Spell_FavoredSoul_Warforged = 257,
		[Description("Skill_FavoredSoul_Warforged")]
		Skill_FavoredSoul_Warforged = 258,
		[Description("Ability_FavoredSoul_Warforged")]
		Ability_FavoredSoul_Warforged = 259,
		[Description("Skill_FavoredSoul_Dwarf")]
		Skill_FavoredSoul_Dwarf = 260,
		[Description("Spell_FavoredSoul_Halfling")]
		Spell_FavoredSoul_Halfling = 261,
		[Description("Skill_FavoredSoul_Elf")]
		Skill_FavoredSoul_Elf = 262,
		[Description("Ability_FavoredSoul_Drow")]
		Ability_FavoredSoul_Drow = 263,
		[Description("Ability_FavoredSoul_Human")]
		Ability_FavoredSoul_Human = 264,
		/// <summary>
		/// Values 265 through 352 add the HalfOrc and HalfElf suffixes for eleven classes (the nine
		/// original ones plus Monk and FavoredSoul). That gives 11 × 2 × 4 = 88 names for 88
		/// values. The two suffixes are interleaved rather than split into halves: 265 is HalfOrc,
		/// 266 and 267 are HalfElf. Sorting by value therefore does not group by race.
		/// </summary>
		[Description("Feat_Barbarian_HalfOrc")]
		Feat_Barbarian_HalfOrc = 265,
		[Description("Skill_Paladin_HalfElf")]
		Skill_Paladin_HalfElf = 266,
		[Description("Skill_Bard_HalfElf")]
		Skill_Bard_HalfElf = 267,
		[Description("Ability_Wizard_HalfElf")]
		Ability_Wizard_HalfElf = 268,
		[Description("Feat_Sorcerer_HalfElf")]
		Feat_Sorcerer_HalfElf = 269,
		[Description("Feat_Paladin_HalfOrc")]
		Feat_Paladin_HalfOrc = 270,
		[Description("Skill_Wizard_HalfOrc")]
		Skill_Wizard_HalfOrc = 271,
		[Description("Skill_Barbarian_HalfElf")]
		Skill_Barbarian_HalfElf = 272,
		[Description("Skill_Rogue_HalfOrc")]
		Skill_Rogue_HalfOrc = 273,
		[Description("Skill_Ranger_HalfOrc")]
		Skill_Ranger_HalfOrc = 274,
		[Description("Skill_Barbarian_HalfOrc")]
		Skill_Barbarian_HalfOrc = 275,
		[Description("Spell_Fighter_HalfElf")]
		Spell_Fighter_HalfElf = 276,
		[Description("Feat_Ranger_HalfElf")]
		Feat_Ranger_HalfElf = 277,
		[Description("Feat_Ranger_HalfOrc")]
		Feat_Ranger_HalfOrc = 278,
		[Description("Skill_Paladin_HalfOrc")]
		Skill_Paladin_HalfOrc = 279,
		[Description("Ability_Paladin_HalfElf")]
		Ability_Paladin_HalfElf = 280,
		[Description("Ability_Fighter_HalfOrc")]
		Ability_Fighter_HalfOrc = 281,
		/// <summary>
		/// Feat_Monk_HalfElf = 282 is a Monk entry outside the 217–240 Monk run. A check such as
		/// "value between 217 and 240 means Monk" misses it and every later Monk entry.
		/// </summary>
		[Description("Feat_Monk_HalfElf")]
		Feat_Monk_HalfElf = 282,
		[Description("Feat_Sorcerer_HalfOrc")]
		Feat_Sorcerer_HalfOrc = 283,
		[Description("Ability_Wizard_HalfOrc")]
		Ability_Wizard_HalfOrc = 284,
		[Description("Feat_Cleric_HalfOrc")]
		Feat_Cleric_HalfOrc = 285,
		[Description("Skill_Fighter_HalfElf")]
		Skill_Fighter_HalfElf = 286,
		[Description("Ability_Ranger_HalfOrc")]
		Ability_Ranger_HalfOrc = 287,
		[Description("Ability_Barbarian_HalfOrc")]
		Ability_Barbarian_HalfOrc = 288,
		[Description("Spell_Fighter_HalfOrc")]
		Spell_Fighter_HalfOrc = 289,
		[Description("Feat_FavoredSoul_HalfOrc")]
		Feat_FavoredSoul_HalfOrc = 290,
		[Description("Skill_Cleric_HalfOrc")]
		Skill_Cleric_HalfOrc = 291,
		[Description("Spell_Bard_HalfOrc")]
		Spell_Bard_HalfOrc = 292,
		[Description("Feat_FavoredSoul_HalfElf")]
		Feat_FavoredSoul_HalfElf = 293,
		[Description("Feat_Barbarian_HalfElf")]
		Feat_Barbarian_HalfElf = 294,
		/// <summary>
		/// Names with the HalfElf suffix end in "Elf". A test like name.EndsWith("Elf") matches
		/// both Skill_FavoredSoul_HalfElf and Skill_FavoredSoul_Elf (262). Comparing the whole
		/// third segment after splitting on '_' tells them apart.
		/// </summary>
		[Description("Skill_FavoredSoul_HalfElf")]
		Skill_FavoredSoul_HalfElf = 295,
		[Description("Skill_Rogue_HalfElf")]
		Skill_Rogue_HalfElf = 296,
		[Description("Ability_Monk_HalfElf")]
		Ability_Monk_HalfElf = 297,
		[Description("Skill_Monk_HalfElf")]
		Skill_Monk_HalfElf = 298,
		[Description("Ability_Monk_HalfOrc")]
		Ability_Monk_HalfOrc = 299,
		[Description("Ability_Sorcerer_HalfOrc")]
		Ability_Sorcerer_HalfOrc = 300,
		[Description("Ability_Paladin_HalfOrc")]
		Ability_Paladin_HalfOrc = 301,
		[Description("Feat_Wizard_HalfElf")]
		Feat_Wizard_HalfElf = 302,
		[Description("Skill_Wizard_HalfElf")]
		Skill_Wizard_HalfElf = 303,
		[Description("Skill_Fighter_HalfOrc")]
		Skill_Fighter_HalfOrc = 304,
		[Description("Skill_Bard_HalfOrc")]
		Skill_Bard_HalfOrc = 305,
		[Description("Feat_Monk_HalfOrc")]
		Feat_Monk_HalfOrc = 306,
		[Description("Feat_Rogue_HalfElf")]
		Feat_Rogue_HalfElf = 307,
		[Description("Skill_Monk_HalfOrc")]
		Skill_Monk_HalfOrc = 308,
		[Description("Ability_Cleric_HalfElf")]
		Ability_Cleric_HalfElf = 309,
		[Description("Spell_Ranger_HalfElf")]
		Spell_Ranger_HalfElf = 310,
		[Description("Ability_Rogue_HalfElf")]
		Ability_Rogue_HalfElf = 311,
		[Description("Spell_Cleric_HalfOrc")]
		Spell_Cleric_HalfOrc = 312,
		[Description("Feat_Cleric_HalfElf")]
		Feat_Cleric_HalfElf = 313,
		[Description("Skill_FavoredSoul_HalfOrc")]
		Skill_FavoredSoul_HalfOrc = 314,
		[Description("Skill_Cleric_HalfElf")]
		Skill_Cleric_HalfElf = 315,
		[Description("Ability_Bard_HalfElf")]
		Ability_Bard_HalfElf = 316,
		[Description("Spell_Paladin_HalfElf")]
		Spell_Paladin_HalfElf = 317,
		[Description("Feat_Wizard_HalfOrc")]
		Feat_Wizard_HalfOrc = 318,
		[Description("Feat_Fighter_HalfElf")]
		Feat_Fighter_HalfElf = 319,
		/// <summary>
		/// Ability_Ranger_HalfElf = 320 and Skill_Sorcerer_HalfElf = 321 sit beside
		/// Ability_Cleric_HalfOrc at 323. Within this run neither category nor suffix decides the
		/// position.
		/// </summary>
		[Description("Ability_Ranger_HalfElf")]
		Ability_Ranger_HalfElf = 320,
		[Description("Skill_Sorcerer_HalfElf")]
		Skill_Sorcerer_HalfElf = 321,
		[Description("Skill_Ranger_HalfElf")]
		Skill_Ranger_HalfElf = 322,
		[Description("Ability_Cleric_HalfOrc")]
		Ability_Cleric_HalfOrc = 323,
		[Description("Feat_Bard_HalfElf")]
		Feat_Bard_HalfElf = 324,
		[Description("Feat_Bard_HalfOrc")]
		Feat_Bard_HalfOrc = 325,
		[Description("Spell_Paladin_HalfOrc")]
		Spell_Paladin_HalfOrc = 326,
		[Description("Ability_Rogue_HalfOrc")]
		Ability_Rogue_HalfOrc = 327,
		[Description("Spell_Barbarian_HalfElf")]
		Spell_Barbarian_HalfElf = 328,
		[Description("Feat_Paladin_HalfElf")]
		Feat_Paladin_HalfElf = 329,
		[Description("Feat_Fighter_HalfOrc")]
		Feat_Fighter_HalfOrc = 330,
		[Description("Ability_FavoredSoul_HalfElf")]
		Ability_FavoredSoul_HalfElf = 331,
		[Description("Ability_Fighter_HalfElf")]
		Ability_Fighter_HalfElf = 332,
		[Description("Ability_Bard_HalfOrc")]
		Ability_Bard_HalfOrc = 333,
		[Description("Ability_Barbarian_HalfElf")]
		Ability_Barbarian_HalfElf = 334,
		[Description("Spell_Ranger_HalfOrc")]
		Spell_Ranger_HalfOrc = 335,
		[Description("Spell_Cleric_HalfElf")]
		Spell_Cleric_HalfElf = 336,
		[Description("Spell_Bard_HalfElf")]
		Spell_Bard_HalfElf = 337,
		[Description("Feat_Rogue_HalfOrc")]
		Feat_Rogue_HalfOrc = 338,
		[Description("Skill_Sorcerer_HalfOrc")]
		Skill_Sorcerer_HalfOrc = 339,
		[Description("Spell_Barbarian_HalfOrc")]
		Spell_Barbarian_HalfOrc = 340,
		[Description("Ability_FavoredSoul_HalfOrc")]
		Ability_FavoredSoul_HalfOrc = 341,
		[Description("Ability_Sorcerer_HalfElf")]
		Ability_Sorcerer_HalfElf = 342,
		[Description("Spell_FavoredSoul_HalfOrc")]
		Spell_FavoredSoul_HalfOrc = 343,
		[Description("Spell_Sorcerer_HalfOrc")]
		Spell_Sorcerer_HalfOrc = 344,
		[Description("Spell_Wizard_HalfOrc")]
		Spell_Wizard_HalfOrc = 345,
		[Description("Spell_Rogue_HalfOrc")]
		Spell_Rogue_HalfOrc = 346,
		[Description("Spell_Monk_HalfElf")]
		Spell_Monk_HalfElf = 347,
		[Description("Spell_Monk_HalfOrc")]
		Spell_Monk_HalfOrc = 348,
		[Description("Spell_Rogue_HalfElf")]
		Spell_Rogue_HalfElf = 349,
		[Description("Spell_Wizard_HalfElf")]
		Spell_Wizard_HalfElf = 350,
		[Description("Spell_Sorcerer_HalfElf")]
		Spell_Sorcerer_HalfElf = 351,
		[Description("Spell_FavoredSoul_HalfElf")]
		Spell_FavoredSoul_HalfElf = 352,
		/// <summary>
		/// Values 353 through 384 add the Artificer class segment for eight suffixes (Human,
		/// HalfElf, Drow, HalfOrc, Warforged, Elf, Dwarf, Halfling). That gives 8 × 4 = 32 names
		/// for 32 values. The run opens with all eight Ability entries at 353–360 before mixing the
		/// other categories. That ordering is particular to this run and is not a rule elsewhere.
		/// </summary>
		[Description("Ability_Artificer_Human")]
		Ability_Artificer_Human = 353,
		[Description("Ability_Artificer_HalfElf")]
		Ability_Artificer_HalfElf = 354,
		[Description("Ability_Artificer_Drow")]
		Ability_Artificer_Drow = 355,
		[Description("Ability_Artificer_HalfOrc")]
		Ability_Artificer_HalfOrc = 356,
		[Description("Ability_Artificer_Warforged")]
		Ability_Artificer_Warforged = 357,
		[Description("Ability_Artificer_Elf")]
		Ability_Artificer_Elf = 358,
		[Description("Ability_Artificer_Dwarf")]
		Ability_Artificer_Dwarf = 359,
		[Description("Ability_Artificer_Halfling")]
		Ability_Artificer_Halfling = 360,
		[Description("Feat_Artificer_Halfling")]
		Feat_Artificer_Halfling = 361,
		[Description("Skill_Artificer_Halfling")]
		Skill_Artificer_Halfling = 362,
		[Description("Skill_Artificer_HalfElf")]
		Skill_Artificer_HalfElf = 363,
		[Description("Spell_Artificer_HalfOrc")]
		Spell_Artificer_HalfOrc = 364,
		[Description("Spell_Artificer_Drow")]
		Spell_Artificer_Drow = 365,
		[Description("Spell_Artificer_Human")]
		Spell_Artificer_Human = 366,
		[Description("Feat_Artificer_Elf")]
		Feat_Artificer_Elf = 367,
		[Description("Spell_Artificer_Warforged")]
		Spell_Artificer_Warforged = 368,
		[Description("Feat_Artificer_Human")]
		Feat_Artificer_Human = 369,
		[Description("Skill_Artificer_HalfOrc")]
		Skill_Artificer_HalfOrc = 370,
		[Description("Feat_Artificer_Dwarf")]
		Feat_Artificer_Dwarf = 371,
		[Description("Feat_Artificer_HalfElf")]
		Feat_Artificer_HalfElf = 372,
		[Description("Skill_Artificer_Human")]
		Skill_Artificer_Human = 373,
		[Description("Skill_Artificer_Elf")]
		Skill_Artificer_Elf = 374,
		/// <summary>
		/// Spell_Artificer_Halfling = 375 shows that Spell entries exist for the Artificer segment
		/// too. All four categories occur for every class segment added in later runs.
		/// </summary>
		[Description("Spell_Artificer_Halfling")]
		Spell_Artificer_Halfling = 375,
		[Description("Feat_Artificer_Warforged")]
		Feat_Artificer_Warforged = 376,
		[Description("Feat_Artificer_Drow")]
		Feat_Artificer_Drow = 377,
		[Description("Skill_Artificer_Warforged")]
		Skill_Artificer_Warforged = 378,
		[Description("Spell_Artificer_Elf")]
		Spell_Artificer_Elf = 379,
		[Description("Feat_Artificer_HalfOrc")]
		Feat_Artificer_HalfOrc = 380,
		[Description("Skill_Artificer_Dwarf")]
		Skill_Artificer_Dwarf = 381,
		[Description("Spell_Artificer_HalfElf")]
		Spell_Artificer_HalfElf = 382,
		[Description("Spell_Artificer_Dwarf")]
		Spell_Artificer_Dwarf = 383,
		[Description("Skill_Artificer_Drow")]
		Skill_Artificer_Drow = 384,
		/// <summary>
		/// Values 385 through 416 add the Druid class segment for the same eight suffixes as the
		/// Artificer run, 32 names in all. Categories are fully mixed here: the run opens with
		/// Spell_Druid_Dwarf and two Feat entries.
		/// </summary>
		[Description("Spell_Druid_Dwarf")]
		Spell_Druid_Dwarf = 385,
		[Description("Feat_Druid_HalfOrc")]
		Feat_Druid_HalfOrc = 386,
		[Description("Feat_Druid_Drow")]
		Feat_Druid_Drow = 387,
		[Description("Ability_Druid_Halfling")]
		Ability_Druid_Halfling = 388,
		[Description("Ability_Druid_HalfElf")]
		Ability_Druid_HalfElf = 389,
		[Description("Ability_Druid_Warforged")]
		Ability_Druid_Warforged = 390,
		[Description("Ability_Druid_Dwarf")]
		Ability_Druid_Dwarf = 391,
		[Description("Feat_Druid_Warforged")]
		Feat_Druid_Warforged = 392,
		[Description("Skill_Druid_HalfElf")]
		Skill_Druid_HalfElf = 393,
		[Description("Skill_Druid_Elf")]
		Skill_Druid_Elf = 394,
		[Description("Skill_Druid_Halfling")]
		Skill_Druid_Halfling = 395,
		[Description("Spell_Druid_Elf")]
		Spell_Druid_Elf = 396,
		[Description("Feat_Druid_Elf")]
		Feat_Druid_Elf = 397,
		[Description("Ability_Druid_HalfOrc")]
		Ability_Druid_HalfOrc = 398,
		[Description("Spell_Druid_Warforged")]
		Spell_Druid_Warforged = 399,
		[Description("Feat_Druid_Dwarf")]
		Feat_Druid_Dwarf = 400,
		[Description("Skill_Druid_HalfOrc")]
		Skill_Druid_HalfOrc = 401,
		[Description("Feat_Druid_Halfling")]
		Feat_Druid_Halfling = 402,
		[Description("Spell_Druid_Halfling")]
		Spell_Druid_Halfling = 403,
		[Description("Spell_Druid_Human")]
		Spell_Druid_Human = 404,
		[Description("Skill_Druid_Warforged")]
		Skill_Druid_Warforged = 405,
		[Description("Ability_Druid_Drow")]
		Ability_Druid_Drow = 406,
		[Description("Spell_Druid_HalfElf")]
		Spell_Druid_HalfElf = 407,
		[Description("Skill_Druid_Drow")]
		Skill_Druid_Drow = 408,
		[Description("Ability_Druid_Elf")]
		Ability_Druid_Elf = 409,
		[Description("Feat_Druid_HalfElf")]
		Feat_Druid_HalfElf = 410,
		[Description("Feat_Druid_Human")]
		Feat_Druid_Human = 411,
		[Description("Skill_Druid_Dwarf")]
		Skill_Druid_Dwarf = 412,
		[Description("Skill_Druid_Human")]
		Skill_Druid_Human = 413,
		[Description("Spell_Druid_HalfOrc")]
		Spell_Druid_HalfOrc = 414,
		[Description("Spell_Druid_Drow")]
		Spell_Druid_Drow = 415,
		[Description("Ability_Druid_Human")]
		Ability_Druid_Human = 416,
		/// <summary>
		/// Values 417 through 468 add the Bladeforged suffix for thirteen classes (the eleven from
		/// the HalfOrc/HalfElf run plus Artificer and Druid). That gives 13 × 4 = 52 names for 52
		/// values. From this run on, each new suffix is paired with the classes already defined at
		/// that point.
		/// </summary>
		[Description("Spell_Barbarian_Bladeforged")]
		Spell_Barbarian_Bladeforged = 417,
		[Description("Ability_Sorcerer_Bladeforged")]
		Ability_Sorcerer_Bladeforged = 418,
		[Description("Spell_Bard_Bladeforged")]
		Spell_Bard_Bladeforged = 419,
		[Description("Feat_Cleric_Bladeforged")]
		Feat_Cleric_Bladeforged = 420,
		[Description("Skill_Ranger_Bladeforged")]
		Skill_Ranger_Bladeforged = 421,
		[Description("Feat_Barbarian_Bladeforged")]
		Feat_Barbarian_Bladeforged = 422,
		[Description("Ability_Barbarian_Bladeforged")]
		Ability_Barbarian_Bladeforged = 423,
		[Description("Feat_Rogue_Bladeforged")]
		Feat_Rogue_Bladeforged = 424,
		[Description("Spell_Monk_Bladeforged")]
		Spell_Monk_Bladeforged = 425,
		[Description("Ability_Paladin_Bladeforged")]
		Ability_Paladin_Bladeforged = 426,
		[Description("Spell_FavoredSoul_Bladeforged")]
		Spell_FavoredSoul_Bladeforged = 427,
		[Description("Feat_Ranger_Bladeforged")]
		Feat_Ranger_Bladeforged = 428,
		[Description("Skill_Sorcerer_Bladeforged")]
		Skill_Sorcerer_Bladeforged = 429,
		[Description("Skill_Fighter_Bladeforged")]
		Skill_Fighter_Bladeforged = 430,
		[Description("Spell_Sorcerer_Bladeforged")]
		Spell_Sorcerer_Bladeforged = 431,
		[Description("Feat_FavoredSoul_Bladeforged")]
		Feat_FavoredSoul_Bladeforged = 432,
		[Description("Feat_Paladin_Bladeforged")]
		Feat_Paladin_Bladeforged = 433,
		[Description("Ability_FavoredSoul_Bladeforged")]
		Ability_FavoredSoul_Bladeforged = 434,
		[Description("Feat_Sorcerer_Bladeforged")]
		Feat_Sorcerer_Bladeforged = 435,
		[Description("Skill_Bard_Bladeforged")]
		Skill_Bard_Bladeforged = 436,
		[Description("Ability_Druid_Bladeforged")]
		Ability_Druid_Bladeforged = 437,
		[Description("Spell_Druid_Bladeforged")]
		Spell_Druid_Bladeforged = 438,
		[Description("Ability_Bard_Bladeforged")]
		Ability_Bard_Bladeforged = 439,
		[Description("Feat_Wizard_Bladeforged")]
		Feat_Wizard_Bladeforged = 440,
		[Description("Feat_Fighter_Bladeforged")]
		Feat_Fighter_Bladeforged = 441,
		[Description("Spell_Cleric_Bladeforged")]
		Spell_Cleric_Bladeforged = 442,
		[Description("Feat_Bard_Bladeforged")]
		Feat_Bard_Bladeforged = 443,
		[Description("Skill_Druid_Bladeforged")]
		Skill_Druid_Bladeforged = 444,
		/// <summary>
		/// Skill_Barbarian_Bladeforged = 445 sits between Skill_Druid_Bladeforged and
		/// Ability_Wizard_Bladeforged. Adjacent values share only the suffix in this run, not class
		/// or category.
		/// </summary>
		[Description("Skill_Barbarian_Bladeforged")]
		Skill_Barbarian_Bladeforged = 445,
		[Description("Ability_Wizard_Bladeforged")]
		Ability_Wizard_Bladeforged = 446,
		[Description("Ability_Ranger_Bladeforged")]
		Ability_Ranger_Bladeforged = 447,
		[Description("Spell_Ranger_Bladeforged")]
		Spell_Ranger_Bladeforged = 448,
		[Description("Skill_Wizard_Bladeforged")]
		Skill_Wizard_Bladeforged = 449,
		[Description("Ability_Cleric_Bladeforged")]
		Ability_Cleric_Bladeforged = 450,
		[Description("Skill_Paladin_Bladeforged")]
		Skill_Paladin_Bladeforged = 451,
		[Description("Ability_Fighter_Bladeforged")]
		Ability_Fighter_Bladeforged = 452,
		[Description("Skill_Rogue_Bladeforged")]
		Skill_Rogue_Bladeforged = 453,
		[Description("Skill_Cleric_Bladeforged")]
		Skill_Cleric_Bladeforged = 454,
		[Description("Skill_FavoredSoul_Bladeforged")]
		Skill_FavoredSoul_Bladeforged = 455,
		[Description("Ability_Rogue_Bladeforged")]
		Ability_Rogue_Bladeforged = 456,
		[Description("Ability_Artificer_Bladeforged")]
		Ability_Artificer_Bladeforged = 457,
		[Description("Ability_Monk_Bladeforged")]
		Ability_Monk_Bladeforged = 458,
		[Description("Spell_Artificer_Bladeforged")]
		Spell_Artificer_Bladeforged = 459,
		[Description("Spell_Rogue_Bladeforged")]
		Spell_Rogue_Bladeforged = 460,
		[Description("Skill_Monk_Bladeforged")]
		Skill_Monk_Bladeforged = 461,
		[Description("Spell_Paladin_Bladeforged")]
		Spell_Paladin_Bladeforged = 462,
		[Description("Spell_Fighter_Bladeforged")]
		Spell_Fighter_Bladeforged = 463,
		[Description("Skill_Artificer_Bladeforged")]
		Skill_Artificer_Bladeforged = 464,
		[Description("Spell_Wizard_Bladeforged")]
		Spell_Wizard_Bladeforged = 465,
		[Description("Feat_Druid_Bladeforged")]
		Feat_Druid_Bladeforged = 466,
		[Description("Feat_Artificer_Bladeforged")]
		Feat_Artificer_Bladeforged = 467,
		[Description("Feat_Monk_Bladeforged")]
		Feat_Monk_Bladeforged = 468,
		/// <summary>
		/// Values 469 through 624 add three suffixes, Morninglord, PDK and ShadarKai, for the same
		/// thirteen classes as the Bladeforged run. That gives 13 × 3 × 4 = 156 names for 156
		/// values. The three suffixes are interleaved throughout, so the suffix has to be read from
		/// the name. The names are used as they stand; the suffix segment is matched as literal
		/// text.
		/// </summary>
		[Description("Feat_Cleric_Morninglord")]
		Feat_Cleric_Morninglord = 469,
		[Description("Ability_Fighter_PDK")]
		Ability_Fighter_PDK = 470,
		[Description("Skill_Cleric_Morninglord")]
		Skill_Cleric_Morninglord = 471,
		[Description("Feat_Rogue_ShadarKai")]
		Feat_Rogue_ShadarKai = 472,
		[Description("Ability_Rogue_ShadarKai")]
		Ability_Rogue_ShadarKai = 473,
		[Description("Spell_Cleric_Morninglord")]
		Spell_Cleric_Morninglord = 474,
		[Description("Skill_Rogue_ShadarKai")]
		Skill_Rogue_ShadarKai = 475,
		[Description("Spell_Fighter_PDK")]
		Spell_Fighter_PDK = 476,
		[Description("Feat_Fighter_PDK")]
		Feat_Fighter_PDK = 477,
		[Description("Skill_Fighter_PDK")]
		Skill_Fighter_PDK = 478,
		[Description("Ability_Cleric_Morninglord")]
		Ability_Cleric_Morninglord = 479,
		[Description("Spell_Rogue_ShadarKai")]
		Spell_Rogue_ShadarKai = 480,
		[Description("Spell_Druid_ShadarKai")]
		Spell_Druid_ShadarKai = 481,
		[Description("Spell_Ranger_ShadarKai")]
		Spell_Ranger_ShadarKai = 482,
		[Description("Spell_Barbarian_ShadarKai")]
		Spell_Barbarian_ShadarKai = 483,
		[Description("Feat_Barbarian_ShadarKai")]
		Feat_Barbarian_ShadarKai = 484,
		[Description("Ability_Druid_ShadarKai")]
		Ability_Druid_ShadarKai = 485,
		[Description("Feat_Druid_PDK")]
		Feat_Druid_PDK = 486,
		[Description("Feat_Barbarian_PDK")]
		Feat_Barbarian_PDK = 487,
		[Description("Skill_Rogue_Morninglord")]
		Skill_Rogue_Morninglord = 488,
		[Description("Spell_Monk_ShadarKai")]
		Spell_Monk_ShadarKai = 489,
		[Description("Skill_Artificer_ShadarKai")]
		Skill_Artificer_ShadarKai = 490,
		[Description("Spell_Wizard_PDK")]
		Spell_Wizard_PDK = 491,
		[Description("Skill_Bard_PDK")]
		Skill_Bard_PDK = 492,
		[Description("Ability_Druid_PDK")]
		Ability_Druid_PDK = 493,
		[Description("Spell_Barbarian_Morninglord")]
		Spell_Barbarian_Morninglord = 494,
		/// <summary>
		/// Feat_Cleric_ShadarKai = 495 lies between a Morninglord value (494) and a PDK value
		/// (496). This is the three-way interleaving noted for this run.
		/// </summary>
		[Description("Feat_Cleric_ShadarKai")]
		Feat_Cleric_ShadarKai = 495,
		[Description("Spell_Monk_PDK")]
		Spell_Monk_PDK = 496,
		[Description("Skill_Paladin_Morninglord")]
		Skill_Paladin_Morninglord = 497,
		[Description("Ability_Barbarian_Morninglord")]
		Ability_Barbarian_Morninglord = 498,
		[Description("Feat_Monk_ShadarKai")]
		Feat_Monk_ShadarKai = 499,
		[Description("Feat_Bard_ShadarKai")]
		Feat_Bard_ShadarKai = 500,
		[Description("Skill_Wizard_ShadarKai")]
		Skill_Wizard_ShadarKai = 501,
		[Description("Ability_Barbarian_ShadarKai")]
		Ability_Barbarian_ShadarKai = 502,
		[Description("Spell_Paladin_PDK")]
		Spell_Paladin_PDK = 503,
		[Description("Spell_Barbarian_PDK")]
		Spell_Barbarian_PDK = 504,
		[Description("Feat_Ranger_PDK")]
		Feat_Ranger_PDK = 505,
		[Description("Skill_Druid_PDK")]
		Skill_Druid_PDK = 506,
		[Description("Ability_Bard_PDK")]
		Ability_Bard_PDK = 507,
		[Description("Skill_Ranger_Morninglord")]
		Skill_Ranger_Morninglord = 508,
		[Description("Ability_Druid_Morninglord")]
		Ability_Druid_Morninglord = 509,
		[Description("Skill_Cleric_PDK")]
		Skill_Cleric_PDK = 510,
		[Description("Spell_Cleric_ShadarKai")]
		Spell_Cleric_ShadarKai = 511,
		[Description("Skill_Monk_ShadarKai")]
		Skill_Monk_ShadarKai = 512,
		[Description("Spell_Druid_PDK")]
		Spell_Druid_PDK = 513,
		[Description("Feat_Wizard_PDK")]
		Feat_Wizard_PDK = 514,
		[Description("Feat_Cleric_PDK")]
		Feat_Cleric_PDK = 515,
		[Description("Skill_Sorcerer_PDK")]
		Skill_Sorcerer_PDK = 516,
		[Description("Ability_Sorcerer_PDK")]
		Ability_Sorcerer_PDK = 517,
		[Description("Feat_FavoredSoul_Morninglord")]
		Feat_FavoredSoul_Morninglord = 518,
		[Description("Feat_Sorcerer_Morninglord")]
		Feat_Sorcerer_Morninglord = 519,
		[Description("Skill_Sorcerer_Morninglord")]
		Skill_Sorcerer_Morninglord = 520,
		[Description("Skill_Fighter_Morninglord")]
		Skill_Fighter_Morninglord = 521,
		[Description("Spell_FavoredSoul_ShadarKai")]
		Spell_FavoredSoul_ShadarKai = 522,
		[Description("Spell_Fighter_ShadarKai")]
		Spell_Fighter_ShadarKai = 523,
		[Description("Skill_Druid_ShadarKai")]
		Skill_Druid_ShadarKai = 524,
		[Description("Feat_Monk_PDK")]
		Feat_Monk_PDK = 525,
		[Description("Skill_Paladin_PDK")]
		Skill_Paladin_PDK = 526,
		[Description("Ability_Artificer_PDK")]
		Ability_Artificer_PDK = 527,
		[Description("Ability_Barbarian_PDK")]
		Ability_Barbarian_PDK = 528,
		[Description("Ability_Ranger_Morninglord")]
		Ability_Ranger_Morninglord = 529,
		[Description("Ability_Fighter_ShadarKai")]
		Ability_Fighter_ShadarKai = 530,
		[Description("Skill_Wizard_PDK")]
		Skill_Wizard_PDK = 531,
		[Description("Feat_Wizard_Morninglord")]
		Feat_Wizard_Morninglord = 532,
		[Description("Feat_Wizard_ShadarKai")]
		Feat_Wizard_ShadarKai = 533,
		[Description("Ability_Paladin_ShadarKai")]
		Ability_Paladin_ShadarKai = 534,
		[Description("Feat_Sorcerer_PDK")]
		Feat_Sorcerer_PDK = 535,
		[Description("Skill_Ranger_PDK")]
		Skill_Ranger_PDK = 536,
		[Description("Spell_Artificer_Morninglord")]
		Spell_Artificer_Morninglord = 537,
		[Description("Ability_Wizard_Morninglord")]
		Ability_Wizard_Morninglord = 538,
		[Description("Spell_Sorcerer_ShadarKai")]
		Spell_Sorcerer_ShadarKai = 539,
		[Description("Skill_Fighter_ShadarKai")]
		Skill_Fighter_ShadarKai = 540,
		[Description("Skill_Bard_ShadarKai")]
		Skill_Bard_ShadarKai = 541,
		[Description("Ability_Sorcerer_ShadarKai")]
		Ability_Sorcerer_ShadarKai = 542,
		[Description("Spell_FavoredSoul_PDK")]
		Spell_FavoredSoul_PDK = 543,
		[Description("Feat_FavoredSoul_PDK")]
		Feat_FavoredSoul_PDK = 544,
		/// <summary>
		/// Spell_Druid_Morninglord = 545 and Ability_Ranger_ShadarKai = 546 show that consecutive
		/// values can differ in category, class and suffix all at once.
		/// </summary>
		[Description("Spell_Druid_Morninglord")]
		Spell_Druid_Morninglord = 545,
		[Description("Ability_Ranger_ShadarKai")]
		Ability_Ranger_ShadarKai = 546,
		[Description("Spell_Cleric_PDK")]
		Spell_Cleric_PDK = 547,
		[Description("Skill_Artificer_PDK")]
		Skill_Artificer_PDK = 548,
		[Description("Skill_FavoredSoul_PDK")]
		Skill_FavoredSoul_PDK = 549,
		[Description("Spell_FavoredSoul_Morninglord")]
		Spell_FavoredSoul_Morninglord = 550,
		[Description("Feat_Ranger_Morninglord")]
		Feat_Ranger_Morninglord = 551,
		[Description("Skill_Bard_Morninglord")]
		Skill_Bard_Morninglord = 552,
		[Description("Ability_Sorcerer_Morninglord")]
		Ability_Sorcerer_Morninglord = 553,
		[Description("Spell_Paladin_ShadarKai")]
		Spell_Paladin_ShadarKai = 554,
		[Description("Feat_Sorcerer_ShadarKai")]
		Feat_Sorcerer_ShadarKai = 555,
		[Description("Feat_Fighter_ShadarKai")]
		Feat_Fighter_ShadarKai = 556,
		[Description("Ability_Wizard_PDK")]
		Ability_Wizard_PDK = 557,
		[Description("Spell_Sorcerer_Morninglord")]
		Spell_Sorcerer_Morninglord = 558,
		[Description("Spell_Paladin_Morninglord")]
		Spell_Paladin_Morninglord = 559,
		[Description("Feat_Druid_Morninglord")]
		Feat_Druid_Morninglord = 560,
		[Description("Skill_Druid_Morninglord")]
		Skill_Druid_Morninglord = 561,
		[Description("Skill_Artificer_Morninglord")]
		Skill_Artificer_Morninglord = 562,
		[Description("Spell_Artificer_ShadarKai")]
		Spell_Artificer_ShadarKai = 563,
		[Description("Feat_Ranger_ShadarKai")]
		Feat_Ranger_ShadarKai = 564,
		[Description("Spell_Ranger_PDK")]
		Spell_Ranger_PDK = 565,
		[Description("Feat_Barbarian_Morninglord")]
		Feat_Barbarian_Morninglord = 566,
		[Description("Skill_Barbarian_Morninglord")]
		Skill_Barbarian_Morninglord = 567,
		[Description("Ability_Artificer_Morninglord")]
		Ability_Artificer_Morninglord = 568,
		[Description("Skill_Barbarian_ShadarKai")]
		Skill_Barbarian_ShadarKai = 569,
		[Description("Ability_Wizard_ShadarKai")]
		Ability_Wizard_ShadarKai = 570,
		[Description("Feat_Bard_Morninglord")]
		Feat_Bard_Morninglord = 571,
		[Description("Ability_FavoredSoul_Morninglord")]
		Ability_FavoredSoul_Morninglord = 572,
		[Description("Ability_Fighter_Morninglord")]
		Ability_Fighter_Morninglord = 573,
		[Description("Skill_Paladin_ShadarKai")]
		Skill_Paladin_ShadarKai = 574,
		[Description("Spell_Bard_PDK")]
		Spell_Bard_PDK = 575,
		[Description("Ability_FavoredSoul_PDK")]
		Ability_FavoredSoul_PDK = 576,
		[Description("Ability_Monk_PDK")]
		Ability_Monk_PDK = 577,
		[Description("Spell_Monk_Morninglord")]
		Spell_Monk_Morninglord = 578,
		[Description("Feat_Druid_ShadarKai")]
		Feat_Druid_ShadarKai = 579,
		[Description("Skill_FavoredSoul_ShadarKai")]
		Skill_FavoredSoul_ShadarKai = 580,
		[Description("Ability_Bard_ShadarKai")]
		Ability_Bard_ShadarKai = 581,
		[Description("Spell_Artificer_PDK")]
		Spell_Artificer_PDK = 582,
		[Description("Skill_Monk_PDK")]
		Skill_Monk_PDK = 583,
		[Description("Ability_Cleric_PDK")]
		Ability_Cleric_PDK = 584,
		[Description("Spell_Wizard_Morninglord")]
		Spell_Wizard_Morninglord = 585,
		[Description("Spell_Bard_Morninglord")]
		Spell_Bard_Morninglord = 586,
		[Description("Skill_Sorcerer_ShadarKai")]
		Skill_Sorcerer_ShadarKai = 587,
		[Description("Ability_Monk_ShadarKai")]
		Ability_Monk_ShadarKai = 588,
		[Description("Spell_Sorcerer_PDK")]
		Spell_Sorcerer_PDK = 589,
		[Description("Feat_Rogue_PDK")]
		Feat_Rogue_PDK = 590,
		[Description("Skill_Barbarian_PDK")]
		Skill_Barbarian_PDK = 591,
		[Description("Spell_Ranger_Morninglord")]
		Spell_Ranger_Morninglord = 592,
		[Description("Feat_Fighter_Morninglord")]
		Feat_Fighter_Morninglord = 593,
		[Description("Ability_Monk_Morninglord")]
		Ability_Monk_Morninglord = 594,
		/// <summary>
		/// Ability_Rogue_Morninglord = 595 belongs to the three-suffix run. It can be found only
		/// through its name or an explicit list, never from its distance to other Morninglord
		/// values.
		/// </summary>
		[Description("Ability_Rogue_Morninglord")]
		Ability_Rogue_Morninglord = 595,
		[Description("Ability_Paladin_Morninglord")]
		Ability_Paladin_Morninglord = 596,
		[Description("Feat_Artificer_ShadarKai")]
		Feat_Artificer_ShadarKai = 597,
		[Description("Ability_Artificer_ShadarKai")]
		Ability_Artificer_ShadarKai = 598,
		[Description("Ability_FavoredSoul_ShadarKai")]
		Ability_FavoredSoul_ShadarKai = 599,
		[Description("Ability_Cleric_ShadarKai")]
		Ability_Cleric_ShadarKai = 600,
		[Description("Skill_Rogue_PDK")]
		Skill_Rogue_PDK = 601,
		[Description("Feat_Monk_Morninglord")]
		Feat_Monk_Morninglord = 602,
		[Description("Feat_Paladin_Morninglord")]
		Feat_Paladin_Morninglord = 603,
		[Description("Skill_FavoredSoul_Morninglord")]
		Skill_FavoredSoul_Morninglord = 604,
		[Description("Spell_Bard_ShadarKai")]
		Spell_Bard_ShadarKai = 605,
		[Description("Feat_Paladin_ShadarKai")]
		Feat_Paladin_ShadarKai = 606,
		[Description("Skill_Ranger_ShadarKai")]
		Skill_Ranger_ShadarKai = 607,
		[Description("Feat_Artificer_PDK")]
		Feat_Artificer_PDK = 608,
		[Description("Ability_Paladin_PDK")]
		Ability_Paladin_PDK = 609,
		[Description("Feat_Rogue_Morninglord")]
		Feat_Rogue_Morninglord = 610,
		[Description("Ability_Bard_Morninglord")]
		Ability_Bard_Morninglord = 611,
		[Description("Spell_Wizard_ShadarKai")]
		Spell_Wizard_ShadarKai = 612,
		[Description("Feat_FavoredSoul_ShadarKai")]
		Feat_FavoredSoul_ShadarKai = 613,
		[Description("Ability_Ranger_PDK")]
		Ability_Ranger_PDK = 614,
		[Description("Spell_Rogue_Morninglord")]
		Spell_Rogue_Morninglord = 615,
		[Description("Spell_Fighter_Morninglord")]
		Spell_Fighter_Morninglord = 616,
		[Description("Feat_Artificer_Morninglord")]
		Feat_Artificer_Morninglord = 617,
		[Description("Skill_Cleric_ShadarKai")]
		Skill_Cleric_ShadarKai = 618,
		[Description("Spell_Rogue_PDK")]
		Spell_Rogue_PDK = 619,
		[Description("Feat_Paladin_PDK")]
		Feat_Paladin_PDK = 620,
		[Description("Feat_Bard_PDK")]
		Feat_Bard_PDK = 621,
		[Description("Ability_Rogue_PDK")]
		Ability_Rogue_PDK = 622,
		[Description("Skill_Monk_Morninglord")]
		Skill_Monk_Morninglord = 623,
		[Description("Skill_Wizard_Morninglord")]
		Skill_Wizard_Morninglord = 624,
		/// <summary>
		/// Values 625 through 672 add the Warlock class segment for the twelve suffixes defined up
		/// to this point (the first eight plus Bladeforged, Morninglord, PDK and ShadarKai). That
		/// gives 12 × 4 = 48 names for 48 values. Warlock entries for suffixes introduced later
		/// appear in those later runs.
		/// </summary>
		[Description("Spell_Warlock_HalfOrc")]
		Spell_Warlock_HalfOrc = 625,
		[Description("Skill_Warlock_HalfElf")]
		Skill_Warlock_HalfElf = 626,
		[Description("Ability_Warlock_PDK")]
		Ability_Warlock_PDK = 627,
		[Description("Skill_Warlock_Warforged")]
		Skill_Warlock_Warforged = 628,
		[Description("Ability_Warlock_Elf")]
		Ability_Warlock_Elf = 629,
		[Description("Feat_Warlock_HalfElf")]
		Feat_Warlock_HalfElf = 630,
		[Description("Skill_Warlock_HalfOrc")]
		Skill_Warlock_HalfOrc = 631,
		[Description("Skill_Warlock_Halfling")]
		Skill_Warlock_Halfling = 632,
		[Description("Ability_Warlock_Halfling")]
		Ability_Warlock_Halfling = 633,
		[Description("Skill_Warlock_Morninglord")]
		Skill_Warlock_Morninglord = 634,
		[Description("Skill_Warlock_Drow")]
		Skill_Warlock_Drow = 635,
		[Description("Spell_Warlock_Warforged")]
		Spell_Warlock_Warforged = 636,
		[Description("Feat_Warlock_Dwarf")]
		Feat_Warlock_Dwarf = 637,
		[Description("Ability_Warlock_Drow")]
		Ability_Warlock_Drow = 638,
		[Description("Feat_Warlock_Human")]
		Feat_Warlock_Human = 639,
		[Description("Ability_Warlock_HalfElf")]
		Ability_Warlock_HalfElf = 640,
		[Description("Ability_Warlock_Dwarf")]
		Ability_Warlock_Dwarf = 641,
		[Description("Skill_Warlock_Bladeforged")]
		Skill_Warlock_Bladeforged = 642,
		[Description("Ability_Warlock_HalfOrc")]
		Ability_Warlock_HalfOrc = 643,
		[Description("Ability_Warlock_Human")]
		Ability_Warlock_Human = 644,
		/// <summary>
		/// Skill_Warlock_Dwarf = 645 is in the same run as Ability_Warlock_Dwarf at 641 and
		/// Feat_Warlock_Dwarf at 637. Spacing between siblings varies, so offsets must not be
		/// hard-coded.
		/// </summary>
		[Description("Skill_Warlock_Dwarf")]
		Skill_Warlock_Dwarf = 645,
		[Description("Skill_Warlock_ShadarKai")]
		Skill_Warlock_ShadarKai = 646,
		[Description("Skill_Warlock_Human")]
		Skill_Warlock_Human = 647,
		[Description("Ability_Warlock_Morninglord")]
		Ability_Warlock_Morninglord = 648,
		[Description("Ability_Warlock_Bladeforged")]
		Ability_Warlock_Bladeforged = 649,
		[Description("Feat_Warlock_HalfOrc")]
		Feat_Warlock_HalfOrc = 650,
		[Description("Ability_Warlock_Warforged")]
		Ability_Warlock_Warforged = 651,
		[Description("Ability_Warlock_ShadarKai")]
		Ability_Warlock_ShadarKai = 652,
		[Description("Spell_Warlock_ShadarKai")]
		Spell_Warlock_ShadarKai = 653,
		[Description("Spell_Warlock_Drow")]
		Spell_Warlock_Drow = 654,
		[Description("Skill_Warlock_Elf")]
		Skill_Warlock_Elf = 655,
		[Description("Feat_Warlock_Warforged")]
		Feat_Warlock_Warforged = 656,
		[Description("Skill_Warlock_PDK")]
		Skill_Warlock_PDK = 657,
		[Description("Feat_Warlock_ShadarKai")]
		Feat_Warlock_ShadarKai = 658,
		[Description("Feat_Warlock_PDK")]
		Feat_Warlock_PDK = 659,
		[Description("Spell_Warlock_PDK")]
		Spell_Warlock_PDK = 660,
		[Description("Feat_Warlock_Morninglord")]
		Feat_Warlock_Morninglord = 661,
		[Description("Spell_Warlock_Bladeforged")]
		Spell_Warlock_Bladeforged = 662,
		[Description("Feat_Warlock_Bladeforged")]
		Feat_Warlock_Bladeforged = 663,
		[Description("Spell_Warlock_Elf")]
		Spell_Warlock_Elf = 664,
		[Description("Feat_Warlock_Elf")]
		Feat_Warlock_Elf = 665,
		[Description("Spell_Warlock_Morninglord")]
		Spell_Warlock_Morninglord = 666,
		[Description("Spell_Warlock_HalfElf")]
		Spell_Warlock_HalfElf = 667,
		[Description("Spell_Warlock_Human")]
		Spell_Warlock_Human = 668,
		[Description("Feat_Warlock_Halfling")]
		Feat_Warlock_Halfling = 669,
		[Description("Spell_Warlock_Halfling")]
		Spell_Warlock_Halfling = 670,
		[Description("Spell_Warlock_Dwarf")]
		Spell_Warlock_Dwarf = 671,
		[Description("Feat_Warlock_Drow")]
		Feat_Warlock_Drow = 672,
		/// <summary>
		/// Values 673 through 784 add two suffixes, DeepGnome and EberronGnome, for fourteen
		/// classes (the thirteen from the Bladeforged run plus Warlock). That gives 14 × 2 × 4 =
		/// 112 names for 112 values. Both suffixes end in "Gnome", so a test on that ending matches
		/// both. Comparing the full third segment keeps them apart.
		/// </summary>
		[Description("Spell_Barbarian_DeepGnome")]
		Spell_Barbarian_DeepGnome = 673,
		[Description("Feat_FavoredSoul_DeepGnome")]
		Feat_FavoredSoul_DeepGnome = 674,
		[Description("Skill_Paladin_DeepGnome")]
		Skill_Paladin_DeepGnome = 675,
		[Description("Ability_Warlock_EberronGnome")]
		Ability_Warlock_EberronGnome = 676,
		[Description("Feat_Monk_DeepGnome")]
		Feat_Monk_DeepGnome = 677,
		[Description("Skill_Monk_DeepGnome")]
		Skill_Monk_DeepGnome = 678,
		[Description("Spell_FavoredSoul_EberronGnome")]
		Spell_FavoredSoul_EberronGnome = 679,
		[Description("Skill_Bard_EberronGnome")]
		Skill_Bard_EberronGnome = 680,
		[Description("Spell_Paladin_DeepGnome")]
		Spell_Paladin_DeepGnome = 681,
		[Description("Skill_FavoredSoul_DeepGnome")]
		Skill_FavoredSoul_DeepGnome = 682,
		[Description("Feat_Rogue_EberronGnome")]
		Feat_Rogue_EberronGnome = 683,
		[Description("Ability_Ranger_EberronGnome")]
		Ability_Ranger_EberronGnome = 684,
		[Description("Spell_Ranger_DeepGnome")]
		Spell_Ranger_DeepGnome = 685,
		[Description("Feat_Cleric_DeepGnome")]
		Feat_Cleric_DeepGnome = 686,
		[Description("Spell_Warlock_EberronGnome")]
		Spell_Warlock_EberronGnome = 687,
		[Description("Spell_Ranger_EberronGnome")]
		Spell_Ranger_EberronGnome = 688,
		[Description("Feat_Ranger_EberronGnome")]
		Feat_Ranger_EberronGnome = 689,
		[Description("Skill_Fighter_EberronGnome")]
		Skill_Fighter_EberronGnome = 690,
		[Description("Spell_Warlock_DeepGnome")]
		Spell_Warlock_DeepGnome = 691,
		[Description("Ability_Sorcerer_DeepGnome")]
		Ability_Sorcerer_DeepGnome = 692,
		[Description("Ability_Bard_DeepGnome")]
		Ability_Bard_DeepGnome = 693,
		[Description("Skill_Druid_DeepGnome")]
		Skill_Druid_DeepGnome = 694,
		[Description("Skill_Artificer_DeepGnome")]
		Skill_Artificer_DeepGnome = 695,
		[Description("Ability_Fighter_DeepGnome")]
		Ability_Fighter_DeepGnome = 696,
		[Description("Feat_Bard_EberronGnome")]
		Feat_Bard_EberronGnome = 697,
		[Description("Skill_Wizard_EberronGnome")]
		Skill_Wizard_EberronGnome = 698,
		[Description("Ability_Monk_DeepGnome")]
		Ability_Monk_DeepGnome = 699,
		[Description("Spell_Artificer_EberronGnome")]
		Spell_Artificer_EberronGnome = 700,
		[Description("Feat_Druid_EberronGnome")]
		Feat_Druid_EberronGnome = 701,
		[Description("Skill_Monk_EberronGnome")]
		Skill_Monk_EberronGnome = 702,
		[Description("Ability_Cleric_EberronGnome")]
		Ability_Cleric_EberronGnome = 703,
		[Description("Ability_Barbarian_EberronGnome")]
		Ability_Barbarian_EberronGnome = 704,
		[Description("Skill_Warlock_DeepGnome")]
		Skill_Warlock_DeepGnome = 705,
		[Description("Spell_Sorcerer_EberronGnome")]
		Spell_Sorcerer_EberronGnome = 706,
		[Description("Skill_FavoredSoul_EberronGnome")]
		Skill_FavoredSoul_EberronGnome = 707,
		[Description("Spell_Wizard_DeepGnome")]
		Spell_Wizard_DeepGnome = 708,
		[Description("Feat_Druid_DeepGnome")]
		Feat_Druid_DeepGnome = 709,
		[Description("Feat_Paladin_DeepGnome")]
		Feat_Paladin_DeepGnome = 710,
		[Description("Ability_Artificer_DeepGnome")]
		Ability_Artificer_DeepGnome = 711,
		[Description("Feat_Artificer_EberronGnome")]
		Feat_Artificer_EberronGnome = 712,
		[Description("Skill_Sorcerer_EberronGnome")]
		Skill_Sorcerer_EberronGnome = 713,
		[Description("Ability_FavoredSoul_EberronGnome")]
		Ability_FavoredSoul_EberronGnome = 714,
		[Description("Skill_Rogue_DeepGnome")]
		Skill_Rogue_DeepGnome = 715,
		[Description("Skill_Barbarian_DeepGnome")]
		Skill_Barbarian_DeepGnome = 716,
		[Description("Ability_Barbarian_DeepGnome")]
		Ability_Barbarian_DeepGnome = 717,
		[Description("Spell_Druid_EberronGnome")]
		Spell_Druid_EberronGnome = 718,
		[Description("Skill_Warlock_EberronGnome")]
		Skill_Warlock_EberronGnome = 719,
		/// <summary>
		/// Skill_Ranger_EberronGnome = 720 follows Skill_Warlock_EberronGnome at 719. Here two
		/// adjacent values share category and suffix, but the next, 721, switches class again.
		/// </summary>
		[Description("Skill_Ranger_EberronGnome")]
		Skill_Ranger_EberronGnome = 720,
		[Description("Skill_Cleric_EberronGnome")]
		Skill_Cleric_EberronGnome = 721,
		[Description("Spell_FavoredSoul_DeepGnome")]
		Spell_FavoredSoul_DeepGnome = 722,
		[Description("Skill_Cleric_DeepGnome")]
		Skill_Cleric_DeepGnome = 723,
		[Description("Skill_Paladin_EberronGnome")]
		Skill_Paladin_EberronGnome = 724,
		[Description("Ability_Bard_EberronGnome")]
		Ability_Bard_EberronGnome = 725,
		[Description("Skill_Sorcerer_DeepGnome")]
		Skill_Sorcerer_DeepGnome = 726,
		[Description("Ability_Paladin_DeepGnome")]
		Ability_Paladin_DeepGnome = 727,
		[Description("Ability_Sorcerer_EberronGnome")]
		Ability_Sorcerer_EberronGnome = 728,
		[Description("Feat_Warlock_DeepGnome")]
		Feat_Warlock_DeepGnome = 729,
		[Description("Feat_Warlock_EberronGnome")]
		Feat_Warlock_EberronGnome = 730,
		[Description("Spell_Sorcerer_DeepGnome")]
		Spell_Sorcerer_DeepGnome = 731,
		[Description("Feat_Barbarian_DeepGnome")]
		Feat_Barbarian_DeepGnome = 732,
		[Description("Skill_Fighter_DeepGnome")]
		Skill_Fighter_DeepGnome = 733,
		[Description("Spell_Fighter_EberronGnome")]
		Spell_Fighter_EberronGnome = 734,
		[Description("Feat_Cleric_EberronGnome")]
		Feat_Cleric_EberronGnome = 735,
		[Description("Ability_FavoredSoul_DeepGnome")]
		Ability_FavoredSoul_DeepGnome = 736,
		[Description("Ability_Rogue_DeepGnome")]
		Ability_Rogue_DeepGnome = 737,
		[Description("Spell_Paladin_EberronGnome")]
		Spell_Paladin_EberronGnome = 738,
		[Description("Feat_Barbarian_EberronGnome")]
		Feat_Barbarian_EberronGnome = 739,
		[Description("Feat_Artificer_DeepGnome")]
		Feat_Artificer_DeepGnome = 740,
		[Description("Skill_Wizard_DeepGnome")]
		Skill_Wizard_DeepGnome = 741,
		[Description("Ability_Druid_DeepGnome")]
		Ability_Druid_DeepGnome = 742,
		[Description("Ability_Wizard_DeepGnome")]
		Ability_Wizard_DeepGnome = 743,
		[Description("Ability_Wizard_EberronGnome")]
		Ability_Wizard_EberronGnome = 744,
		[Description("Spell_Druid_DeepGnome")]
		Spell_Druid_DeepGnome = 745,
		[Description("Spell_Rogue_DeepGnome")]
		Spell_Rogue_DeepGnome = 746,
		[Description("Spell_Cleric_DeepGnome")]
		Spell_Cleric_DeepGnome = 747,
		[Description("Feat_Rogue_DeepGnome")]
		Feat_Rogue_DeepGnome = 748,
		[Description("Spell_Barbarian_EberronGnome")]
		Spell_Barbarian_EberronGnome = 749,
		[Description("Feat_Wizard_EberronGnome")]
		Feat_Wizard_EberronGnome = 750,
		[Description("Spell_Wizard_EberronGnome")]
		Spell_Wizard_EberronGnome = 751,
		[Description("Spell_Rogue_EberronGnome")]
		Spell_Rogue_EberronGnome = 752,
		[Description("Feat_Sorcerer_EberronGnome")]
		Feat_Sorcerer_EberronGnome = 753,
		[Description("Spell_Fighter_DeepGnome")]
		Spell_Fighter_DeepGnome = 754,
		[Description("Feat_Wizard_DeepGnome")]
		Feat_Wizard_DeepGnome = 755,
		[Description("Feat_Fighter_DeepGnome")]
		Feat_Fighter_DeepGnome = 756,
		[Description("Skill_Bard_DeepGnome")]
		Skill_Bard_DeepGnome = 757,
		[Description("Spell_Monk_EberronGnome")]
		Spell_Monk_EberronGnome = 758,
		[Description("Spell_Cleric_EberronGnome")]
		Spell_Cleric_EberronGnome = 759,
		[Description("Feat_Monk_EberronGnome")]
		Feat_Monk_EberronGnome = 760,
		[Description("Feat_Paladin_EberronGnome")]
		Feat_Paladin_EberronGnome = 761,
		[Description("Feat_Fighter_EberronGnome")]
		Feat_Fighter_EberronGnome = 762,
		[Description("Ability_Fighter_EberronGnome")]
		Ability_Fighter_EberronGnome = 763,
		[Description("Feat_Ranger_DeepGnome")]
		Feat_Ranger_DeepGnome = 764,
		[Description("Feat_Bard_DeepGnome")]
		Feat_Bard_DeepGnome = 765,
		[Description("Skill_Rogue_EberronGnome")]
		Skill_Rogue_EberronGnome = 766,
		[Description("Ability_Druid_EberronGnome")]
		Ability_Druid_EberronGnome = 767,
		[Description("Spell_Monk_DeepGnome")]
		Spell_Monk_DeepGnome = 768,
		[Description("Feat_Sorcerer_DeepGnome")]
		Feat_Sorcerer_DeepGnome = 769,
		[Description("Ability_Warlock_DeepGnome")]
		Ability_Warlock_DeepGnome = 770,
		[Description("Ability_Cleric_DeepGnome")]
		Ability_Cleric_DeepGnome = 771,
		[Description("Ability_Paladin_EberronGnome")]
		Ability_Paladin_EberronGnome = 772,
		[Description("Ability_Ranger_DeepGnome")]
		Ability_Ranger_DeepGnome = 773,
		[Description("Spell_Bard_EberronGnome")]
		Spell_Bard_EberronGnome = 774,
		[Description("Skill_Druid_EberronGnome")]
		Skill_Druid_EberronGnome = 775,
		[Description("Ability_Artificer_EberronGnome")]
		Ability_Artificer_EberronGnome = 776,
		[Description("Ability_Monk_EberronGnome")]
		Ability_Monk_EberronGnome = 777,
		[Description("Spell_Artificer_DeepGnome")]
		Spell_Artificer_DeepGnome = 778,
		[Description("Spell_Bard_DeepGnome")]
		Spell_Bard_DeepGnome = 779,
		[Description("Skill_Ranger_DeepGnome")]
		Skill_Ranger_DeepGnome = 780,
		[Description("Feat_FavoredSoul_EberronGnome")]
		Feat_FavoredSoul_EberronGnome = 781,
		[Description("Skill_Artificer_EberronGnome")]
		Skill_Artificer_EberronGnome = 782,
		[Description("Skill_Barbarian_EberronGnome")]
		Skill_Barbarian_EberronGnome = 783,
		[Description("Ability_Rogue_EberronGnome")]
		Ability_Rogue_EberronGnome = 784,
		/// <summary>
		/// Values 785 through 840 add the Dragonborn suffix for the same fourteen classes, 14 × 4 =
		/// 56 names for 56 values. This and the next five suffix runs each hold exactly 56
		/// consecutive values for a single suffix.
		/// </summary>
		[Description("Feat_Warlock_Dragonborn")]
		Feat_Warlock_Dragonborn = 785,
		[Description("Skill_Rogue_Dragonborn")]
		Skill_Rogue_Dragonborn = 786,
		[Description("Skill_Paladin_Dragonborn")]
		Skill_Paladin_Dragonborn = 787,
		[Description("Ability_Druid_Dragonborn")]
		Ability_Druid_Dragonborn = 788,
		[Description("Ability_Barbarian_Dragonborn")]
		Ability_Barbarian_Dragonborn = 789,
		[Description("Feat_FavoredSoul_Dragonborn")]
		Feat_FavoredSoul_Dragonborn = 790,
		[Description("Skill_Cleric_Dragonborn")]
		Skill_Cleric_Dragonborn = 791,
		[Description("Ability_Fighter_Dragonborn")]
		Ability_Fighter_Dragonborn = 792,
		[Description("Feat_Monk_Dragonborn")]
		Feat_Monk_Dragonborn = 793,
		[Description("Feat_Ranger_Dragonborn")]
		Feat_Ranger_Dragonborn = 794,
		[Description("Feat_Paladin_Dragonborn")]
		Feat_Paladin_Dragonborn = 795,
		[Description("Skill_Artificer_Dragonborn")]
		Skill_Artificer_Dragonborn = 796,
		[Description("Feat_Sorcerer_Dragonborn")]
		Feat_Sorcerer_Dragonborn = 797,
		[Description("Ability_Rogue_Dragonborn")]
		Ability_Rogue_Dragonborn = 798,
		[Description("Ability_Bard_Dragonborn")]
		Ability_Bard_Dragonborn = 799,
		[Description("Feat_Artificer_Dragonborn")]
		Feat_Artificer_Dragonborn = 800,
		[Description("Ability_Cleric_Dragonborn")]
		Ability_Cleric_Dragonborn = 801,
		[Description("Feat_Wizard_Dragonborn")]
		Feat_Wizard_Dragonborn = 802,
		[Description("Feat_Rogue_Dragonborn")]
		Feat_Rogue_Dragonborn = 803,
		[Description("Feat_Cleric_Dragonborn")]
		Feat_Cleric_Dragonborn = 804,
		[Description("Skill_FavoredSoul_Dragonborn")]
		Skill_FavoredSoul_Dragonborn = 805,
		[Description("Ability_Warlock_Dragonborn")]
		Ability_Warlock_Dragonborn = 806,
		[Description("Spell_Sorcerer_Dragonborn")]
		Spell_Sorcerer_Dragonborn = 807,
		[Description("Spell_Barbarian_Dragonborn")]
		Spell_Barbarian_Dragonborn = 808,
		[Description("Feat_Barbarian_Dragonborn")]
		Feat_Barbarian_Dragonborn = 809,
		[Description("Skill_Monk_Dragonborn")]
		Skill_Monk_Dragonborn = 810,
		[Description("Ability_Sorcerer_Dragonborn")]
		Ability_Sorcerer_Dragonborn = 811,
		[Description("Spell_Wizard_Dragonborn")]
		Spell_Wizard_Dragonborn = 812,
		[Description("Spell_Monk_Dragonborn")]
		Spell_Monk_Dragonborn = 813,
		[Description("Skill_Druid_Dragonborn")]
		Skill_Druid_Dragonborn = 814,
		/// <summary>
		/// Ability_Wizard_Dragonborn = 815 falls in the middle of the Dragonborn run. Within a
		/// single-suffix run only the suffix is constant; category and class vary freely.
		/// </summary>
		[Description("Ability_Wizard_Dragonborn")]
		Ability_Wizard_Dragonborn = 815,
		[Description("Spell_Paladin_Dragonborn")]
		Spell_Paladin_Dragonborn = 816,
		[Description("Spell_FavoredSoul_Dragonborn")]
		Spell_FavoredSoul_Dragonborn = 817,
		[Description("Feat_Fighter_Dragonborn")]
		Feat_Fighter_Dragonborn = 818,
		[Description("Skill_Warlock_Dragonborn")]
		Skill_Warlock_Dragonborn = 819,
		[Description("Skill_Fighter_Dragonborn")]
		Skill_Fighter_Dragonborn = 820,
		[Description("Skill_Wizard_Dragonborn")]
		Skill_Wizard_Dragonborn = 821,
		[Description("Skill_Barbarian_Dragonborn")]
		Skill_Barbarian_Dragonborn = 822,
		[Description("Ability_Paladin_Dragonborn")]
		Ability_Paladin_Dragonborn = 823,
		[Description("Ability_FavoredSoul_Dragonborn")]
		Ability_FavoredSoul_Dragonborn = 824,
		[Description("Spell_Druid_Dragonborn")]
		Spell_Druid_Dragonborn = 825,
		[Description("Spell_Warlock_Dragonborn")]
		Spell_Warlock_Dragonborn = 826,
		[Description("Skill_Sorcerer_Dragonborn")]
		Skill_Sorcerer_Dragonborn = 827,
		[Description("Spell_Artificer_Dragonborn")]
		Spell_Artificer_Dragonborn = 828,
		[Description("Feat_Druid_Dragonborn")]
		Feat_Druid_Dragonborn = 829,
		[Description("Skill_Ranger_Dragonborn")]
		Skill_Ranger_Dragonborn = 830,
		[Description("Ability_Monk_Dragonborn")]
		Ability_Monk_Dragonborn = 831,
		[Description("Spell_Rogue_Dragonborn")]
		Spell_Rogue_Dragonborn = 832,
		[Description("Spell_Bard_Dragonborn")]
		Spell_Bard_Dragonborn = 833,
		[Description("Feat_Bard_Dragonborn")]
		Feat_Bard_Dragonborn = 834,
		[Description("Spell_Ranger_Dragonborn")]
		Spell_Ranger_Dragonborn = 835,
		[Description("Spell_Fighter_Dragonborn")]
		Spell_Fighter_Dragonborn = 836,
		[Description("Spell_Cleric_Dragonborn")]
		Spell_Cleric_Dragonborn = 837,
		[Description("Skill_Bard_Dragonborn")]
		Skill_Bard_Dragonborn = 838,
		[Description("Ability_Artificer_Dragonborn")]
		Ability_Artificer_Dragonborn = 839,
		[Description("Ability_Ranger_Dragonborn")]
		Ability_Ranger_Dragonborn = 840,
		/// <summary>
		/// Values 841 through 896 add the Aasimar suffix for the same fourteen classes, 56 names in
		/// all.
		/// </summary>
		[Description("Spell_Paladin_Aasimar")]
		Spell_Paladin_Aasimar = 841,
		[Description("Feat_Druid_Aasimar")]
		Feat_Druid_Aasimar = 842,
		[Description("Feat_Paladin_Aasimar")]
		Feat_Paladin_Aasimar = 843,
		[Description("Skill_Monk_Aasimar")]
		Skill_Monk_Aasimar = 844,
		[Description("Skill_Sorcerer_Aasimar")]
		Skill_Sorcerer_Aasimar = 845,
		[Description("Ability_Fighter_Aasimar")]
		Ability_Fighter_Aasimar = 846,
		[Description("Spell_Cleric_Aasimar")]
		Spell_Cleric_Aasimar = 847,
		[Description("Ability_Sorcerer_Aasimar")]
		Ability_Sorcerer_Aasimar = 848,
		[Description("Spell_FavoredSoul_Aasimar")]
		Spell_FavoredSoul_Aasimar = 849,
		[Description("Ability_Bard_Aasimar")]
		Ability_Bard_Aasimar = 850,
		[Description("Spell_Druid_Aasimar")]
		Spell_Druid_Aasimar = 851,
		[Description("Spell_Wizard_Aasimar")]
		Spell_Wizard_Aasimar = 852,
		[Description("Feat_Bard_Aasimar")]
		Feat_Bard_Aasimar = 853,
		[Description("Ability_Wizard_Aasimar")]
		Ability_Wizard_Aasimar = 854,
		[Description("Feat_Monk_Aasimar")]
		Feat_Monk_Aasimar = 855,
		[Description("Skill_Ranger_Aasimar")]
		Skill_Ranger_Aasimar = 856,
		[Description("Ability_Artificer_Aasimar")]
		Ability_Artificer_Aasimar = 857,
		[Description("Spell_Sorcerer_Aasimar")]
		Spell_Sorcerer_Aasimar = 858,
		[Description("Spell_Rogue_Aasimar")]
		Spell_Rogue_Aasimar = 859,
		[Description("Feat_FavoredSoul_Aasimar")]
		Feat_FavoredSoul_Aasimar = 860,
		[Description("Ability_Druid_Aasimar")]
		Ability_Druid_Aasimar = 861,
		[Description("Spell_Monk_Aasimar")]
		Spell_Monk_Aasimar = 862,
		[Description("Feat_Artificer_Aasimar")]
		Feat_Artificer_Aasimar = 863,
		[Description("Feat_Wizard_Aasimar")]
		Feat_Wizard_Aasimar = 864,
		[Description("Ability_Barbarian_Aasimar")]
		Ability_Barbarian_Aasimar = 865,
		[Description("Skill_Druid_Aasimar")]
		Skill_Druid_Aasimar = 866,
		[Description("Ability_Warlock_Aasimar")]
		Ability_Warlock_Aasimar = 867,
		[Description("Ability_Rogue_Aasimar")]
		Ability_Rogue_Aasimar = 868,
		[Description("Feat_Rogue_Aasimar")]
		Feat_Rogue_Aasimar = 869,
		[Description("Ability_Cleric_Aasimar")]
		Ability_Cleric_Aasimar = 870,
		[Description("Skill_Warlock_Aasimar")]
		Skill_Warlock_Aasimar = 871,
		[Description("Skill_Paladin_Aasimar")]
		Skill_Paladin_Aasimar = 872,
		[Description("Ability_Paladin_Aasimar")]
		Ability_Paladin_Aasimar = 873,
		[Description("Spell_Barbarian_Aasimar")]
		Spell_Barbarian_Aasimar = 874,
		[Description("Skill_FavoredSoul_Aasimar")]
		Skill_FavoredSoul_Aasimar = 875,
		[Description("Skill_Fighter_Aasimar")]
		Skill_Fighter_Aasimar = 876,
		[Description("Feat_Ranger_Aasimar")]
		Feat_Ranger_Aasimar = 877,
		[Description("Spell_Warlock_Aasimar")]
		Spell_Warlock_Aasimar = 878,
		[Description("Spell_Fighter_Aasimar")]
		Spell_Fighter_Aasimar = 879,
		[Description("Feat_Cleric_Aasimar")]
		Feat_Cleric_Aasimar = 880,
		[Description("Spell_Artificer_Aasimar")]
		Spell_Artificer_Aasimar = 881,
		[Description("Skill_Cleric_Aasimar")]
		Skill_Cleric_Aasimar = 882,
		[Description("Feat_Fighter_Aasimar")]
		Feat_Fighter_Aasimar = 883,
		[Description("Feat_Barbarian_Aasimar")]
		Feat_Barbarian_Aasimar = 884,
		[Description("Skill_Barbarian_Aasimar")]
		Skill_Barbarian_Aasimar = 885,
		[Description("Ability_Ranger_Aasimar")]
		Ability_Ranger_Aasimar = 886,
		[Description("Feat_Warlock_Aasimar")]
		Feat_Warlock_Aasimar = 887,
		[Description("Skill_Rogue_Aasimar")]
		Skill_Rogue_Aasimar = 888,
		[Description("Spell_Ranger_Aasimar")]
		Spell_Ranger_Aasimar = 889,
		[Description("Spell_Bard_Aasimar")]
		Spell_Bard_Aasimar = 890,
		[Description("Feat_Sorcerer_Aasimar")]
		Feat_Sorcerer_Aasimar = 891,
		[Description("Skill_Artificer_Aasimar")]
		Skill_Artificer_Aasimar = 892,
		[Description("Skill_Bard_Aasimar")]
		Skill_Bard_Aasimar = 893,
		[Description("Ability_FavoredSoul_Aasimar")]
		Ability_FavoredSoul_Aasimar = 894,
		[Description("Skill_Wizard_Aasimar")]
		Skill_Wizard_Aasimar = 895,
		[Description("Ability_Monk_Aasimar")]
		Ability_Monk_Aasimar = 896,
		/// <summary>
		/// Values 897 through 952 add the AasimarScourge suffix, 56 names. "AasimarScourge" begins
		/// with "Aasimar", so StartsWith or Contains("Aasimar") on the third segment matches both
		/// this run and the previous one. An exact comparison of the segment is needed to tell
		/// Feat_Paladin_AasimarScourge from Feat_Paladin_Aasimar.
		/// </summary>
		[Description("Feat_Paladin_AasimarScourge")]
		Feat_Paladin_AasimarScourge = 897,
		[Description("Spell_Paladin_AasimarScourge")]
		Spell_Paladin_AasimarScourge = 898,
		[Description("Feat_Artificer_AasimarScourge")]
		Feat_Artificer_AasimarScourge = 899,
		[Description("Skill_Bard_AasimarScourge")]
		Skill_Bard_AasimarScourge = 900,
		[Description("Ability_Monk_AasimarScourge")]
		Ability_Monk_AasimarScourge = 901,
		[Description("Spell_Druid_AasimarScourge")]
		Spell_Druid_AasimarScourge = 902,
		[Description("Spell_Artificer_AasimarScourge")]
		Spell_Artificer_AasimarScourge = 903,
		[Description("Ability_Druid_AasimarScourge")]
		Ability_Druid_AasimarScourge = 904,
		[Description("Ability_Wizard_AasimarScourge")]
		Ability_Wizard_AasimarScourge = 905,
		[Description("Ability_Barbarian_AasimarScourge")]
		Ability_Barbarian_AasimarScourge = 906,
		[Description("Feat_Warlock_AasimarScourge")]
		Feat_Warlock_AasimarScourge = 907,
		[Description("Skill_Cleric_AasimarScourge")]
		Skill_Cleric_AasimarScourge = 908,
		[Description("Spell_FavoredSoul_AasimarScourge")]
		Spell_FavoredSoul_AasimarScourge = 909,
		[Description("Skill_Paladin_AasimarScourge")]
		Skill_Paladin_AasimarScourge = 910,
		[Description("Feat_FavoredSoul_AasimarScourge")]
		Feat_FavoredSoul_AasimarScourge = 911,
		[Description("Ability_FavoredSoul_AasimarScourge")]
		Ability_FavoredSoul_AasimarScourge = 912,
		[Description("Feat_Fighter_AasimarScourge")]
		Feat_Fighter_AasimarScourge = 913,
		[Description("Ability_Artificer_AasimarScourge")]
		Ability_Artificer_AasimarScourge = 914,
		[Description("Feat_Cleric_AasimarScourge")]
		Feat_Cleric_AasimarScourge = 915,
		[Description("Feat_Barbarian_AasimarScourge")]
		Feat_Barbarian_AasimarScourge = 916,
		[Description("Skill_Fighter_AasimarScourge")]
		Skill_Fighter_AasimarScourge = 917,
		[Description("Ability_Fighter_AasimarScourge")]
		Ability_Fighter_AasimarScourge = 918,
		[Description("Ability_Cleric_AasimarScourge")]
		Ability_Cleric_AasimarScourge = 919,
		[Description("Ability_Paladin_AasimarScourge")]
		Ability_Paladin_AasimarScourge = 920,
		[Description("Spell_Warlock_AasimarScourge")]
		Spell_Warlock_AasimarScourge = 921,
		[Description("Feat_Rogue_AasimarScourge")]
		Feat_Rogue_AasimarScourge = 922,
		[Description("Skill_Druid_AasimarScourge")]
		Skill_Druid_AasimarScourge = 923,
		[Description("Skill_Monk_AasimarScourge")]
		Skill_Monk_AasimarScourge = 924,
		[Description("Ability_Ranger_AasimarScourge")]
		Ability_Ranger_AasimarScourge = 925,
		[Description("Spell_Fighter_AasimarScourge")]
		Spell_Fighter_AasimarScourge = 926,
		[Description("Spell_Barbarian_AasimarScourge")]
		Spell_Barbarian_AasimarScourge = 927,
		[Description("Spell_Bard_AasimarScourge")]
		Spell_Bard_AasimarScourge = 928,
		[Description("Skill_FavoredSoul_AasimarScourge")]
		Skill_FavoredSoul_AasimarScourge = 929,
		[Description("Ability_Rogue_AasimarScourge")]
		Ability_Rogue_AasimarScourge = 930,
		[Description("Spell_Ranger_AasimarScourge")]
		Spell_Ranger_AasimarScourge = 931,
		[Description("Spell_Wizard_AasimarScourge")]
		Spell_Wizard_AasimarScourge = 932,
		[Description("Feat_Monk_AasimarScourge")]
		Feat_Monk_AasimarScourge = 933,
		[Description("Skill_Artificer_AasimarScourge")]
		Skill_Artificer_AasimarScourge = 934,
		[Description("Ability_Warlock_AasimarScourge")]
		Ability_Warlock_AasimarScourge = 935,
		[Description("Feat_Sorcerer_AasimarScourge")]
		Feat_Sorcerer_AasimarScourge = 936,
		[Description("Skill_Ranger_AasimarScourge")]
		Skill_Ranger_AasimarScourge = 937,
		[Description("Ability_Bard_AasimarScourge")]
		Ability_Bard_AasimarScourge = 938,
		[Description("Spell_Monk_AasimarScourge")]
		Spell_Monk_AasimarScourge = 939,
		[Description("Feat_Bard_AasimarScourge")]
		Feat_Bard_AasimarScourge = 940,
		[Description("Skill_Rogue_AasimarScourge")]
		Skill_Rogue_AasimarScourge = 941,
		[Description("Skill_Barbarian_AasimarScourge")]
		Skill_Barbarian_AasimarScourge = 942,
		[Description("Feat_Druid_AasimarScourge")]
		Feat_Druid_AasimarScourge = 943,
		[Description("Feat_Wizard_AasimarScourge")]
		Feat_Wizard_AasimarScourge = 944,
		[Description("Skill_Warlock_AasimarScourge")]
		Skill_Warlock_AasimarScourge = 945,
		[Description("Skill_Wizard_AasimarScourge")]
		Skill_Wizard_AasimarScourge = 946,
		[Description("Spell_Cleric_AasimarScourge")]
		Spell_Cleric_AasimarScourge = 947,
		[Description("Skill_Sorcerer_AasimarScourge")]
		Skill_Sorcerer_AasimarScourge = 948,
		[Description("Ability_Sorcerer_AasimarScourge")]
		Ability_Sorcerer_AasimarScourge = 949,
		[Description("Spell_Rogue_AasimarScourge")]
		Spell_Rogue_AasimarScourge = 950,
		[Description("Spell_Sorcerer_AasimarScourge")]
		Spell_Sorcerer_AasimarScourge = 951,
		[Description("Feat_Ranger_AasimarScourge")]
		Feat_Ranger_AasimarScourge = 952,
		/// <summary>
		/// Values 953 through 1008 add the WildElf suffix, 56 names. Like HalfElf, it ends in
		/// "Elf", so a name test on that ending matches Elf, HalfElf and WildElf together.
		/// Splitting on '_' and comparing the third part exactly keeps them distinct.
		/// </summary>
		[Description("Spell_Warlock_WildElf")]
		Spell_Warlock_WildElf = 953,
		[Description("Spell_Sorcerer_WildElf")]
		Spell_Sorcerer_WildElf = 954,
		[Description("Spell_Fighter_WildElf")]
		Spell_Fighter_WildElf = 955,
		[Description("Ability_FavoredSoul_WildElf")]
		Ability_FavoredSoul_WildElf = 956,
		[Description("Skill_Warlock_WildElf")]
		Skill_Warlock_WildElf = 957,
		[Description("Ability_Warlock_WildElf")]
		Ability_Warlock_WildElf = 958,
		[Description("Ability_Wizard_WildElf")]
		Ability_Wizard_WildElf = 959,
		[Description("Spell_Monk_WildElf")]
		Spell_Monk_WildElf = 960,
		[Description("Spell_Rogue_WildElf")]
		Spell_Rogue_WildElf = 961,
		[Description("Skill_Wizard_WildElf")]
		Skill_Wizard_WildElf = 962,
		[Description("Skill_Paladin_WildElf")]
		Skill_Paladin_WildElf = 963,
		[Description("Skill_Fighter_WildElf")]
		Skill_Fighter_WildElf = 964,
		[Description("Skill_Bard_WildElf")]
		Skill_Bard_WildElf = 965,
		[Description("Ability_Cleric_WildElf")]
		Ability_Cleric_WildElf = 966,
		[Description("Ability_Monk_WildElf")]
		Ability_Monk_WildElf = 967,
		[Description("Ability_Fighter_WildElf")]
		Ability_Fighter_WildElf = 968,
		[Description("Feat_Sorcerer_WildElf")]
		Feat_Sorcerer_WildElf = 969,
		[Description("Feat_Fighter_WildElf")]
		Feat_Fighter_WildElf = 970,
		[Description("Skill_Ranger_WildElf")]
		Skill_Ranger_WildElf = 971,
		[Description("Spell_Cleric_WildElf")]
		Spell_Cleric_WildElf = 972,
		[Description("Feat_Wizard_WildElf")]
		Feat_Wizard_WildElf = 973,
		[Description("Feat_Barbarian_WildElf")]
		Feat_Barbarian_WildElf = 974,
		[Description("Spell_Druid_WildElf")]
		Spell_Druid_WildElf = 975,
		[Description("Spell_Wizard_WildElf")]
		Spell_Wizard_WildElf = 976,
		[Description("Feat_Monk_WildElf")]
		Feat_Monk_WildElf = 977,
		[Description("Ability_Barbarian_WildElf")]
		Ability_Barbarian_WildElf = 978,
		[Description("Feat_Bard_WildElf")]
		Feat_Bard_WildElf = 979,
		[Description("Ability_Ranger_WildElf")]
		Ability_Ranger_WildElf = 980,
		[Description("Ability_Rogue_WildElf")]
		Ability_Rogue_WildElf = 981,
		[Description("Skill_FavoredSoul_WildElf")]
		Skill_FavoredSoul_WildElf = 982,
		[Description("Feat_Warlock_WildElf")]
		Feat_Warlock_WildElf = 983,
		[Description("Skill_Artificer_WildElf")]
		Skill_Artificer_WildElf = 984,
		[Description("Feat_FavoredSoul_WildElf")]
		Feat_FavoredSoul_WildElf = 985,
		[Description("Feat_Paladin_WildElf")]
		Feat_Paladin_WildElf = 986,
		[Description("Feat_Cleric_WildElf")]
		Feat_Cleric_WildElf = 987,
		[Description("Ability_Paladin_WildElf")]
		Ability_Paladin_WildElf = 988,
		[Description("Spell_Artificer_WildElf")]
		Spell_Artificer_WildElf = 989,
		[Description("Spell_Bard_WildElf")]
		Spell_Bard_WildElf = 990,
		[Description("Feat_Artificer_WildElf")]
		Feat_Artificer_WildElf = 991,
		[Description("Feat_Ranger_WildElf")]
		Feat_Ranger_WildElf = 992,
		[Description("Skill_Monk_WildElf")]
		Skill_Monk_WildElf = 993,
		[Description("Skill_Barbarian_WildElf")]
		Skill_Barbarian_WildElf = 994,
		/// <summary>
		/// Ability_Druid_WildElf = 995 sits near the end of the WildElf run. Values keep increasing
		/// by one with no gaps across all suffix runs up to 1680.
		/// </summary>
		[Description("Ability_Druid_WildElf")]
		Ability_Druid_WildElf = 995,
		[Description("Ability_Artificer_WildElf")]
		Ability_Artificer_WildElf = 996,
		[Description("Feat_Rogue_WildElf")]
		Feat_Rogue_WildElf = 997,
		[Description("Skill_Rogue_WildElf")]
		Skill_Rogue_WildElf = 998,
		[Description("Spell_FavoredSoul_WildElf")]
		Spell_FavoredSoul_WildElf = 999,
		[Description("Spell_Paladin_WildElf")]
		Spell_Paladin_WildElf = 1000,
		[Description("Feat_Druid_WildElf")]
		Feat_Druid_WildElf = 1001,
		[Description("Skill_Cleric_WildElf")]
		Skill_Cleric_WildElf = 1002,
		[Description("Spell_Ranger_WildElf")]
		Spell_Ranger_WildElf = 1003,
		[Description("Spell_Barbarian_WildElf")]
		Spell_Barbarian_WildElf = 1004,
		[Description("Skill_Druid_WildElf")]
		Skill_Druid_WildElf = 1005,
		[Description("Skill_Sorcerer_WildElf")]
		Skill_Sorcerer_WildElf = 1006,
		[Description("Ability_Bard_WildElf")]
		Ability_Bard_WildElf = 1007,
		[Description("Ability_Sorcerer_WildElf")]
		Ability_Sorcerer_WildElf = 1008,
		/// <summary>
		/// Values 1009 through 1064 add the Tiefling suffix for the fourteen classes, 56 names.
		/// </summary>
		[Description("Feat_Monk_Tiefling")]
		Feat_Monk_Tiefling = 1009,
		[Description("Skill_Monk_Tiefling")]
		Skill_Monk_Tiefling = 1010,
		[Description("Ability_Bard_Tiefling")]
		Ability_Bard_Tiefling = 1011,
		[Description("Spell_Druid_Tiefling")]
		Spell_Druid_Tiefling = 1012,
		[Description("Spell_Wizard_Tiefling")]
		Spell_Wizard_Tiefling = 1013,
		[Description("Spell_Bard_Tiefling")]
		Spell_Bard_Tiefling = 1014,
		[Description("Feat_FavoredSoul_Tiefling")]
		Feat_FavoredSoul_Tiefling = 1015,
		[Description("Feat_Paladin_Tiefling")]
		Feat_Paladin_Tiefling = 1016,
		[Description("Skill_Rogue_Tiefling")]
		Skill_Rogue_Tiefling = 1017,
		[Description("Feat_Wizard_Tiefling")]
		Feat_Wizard_Tiefling = 1018,
		[Description("Skill_Artificer_Tiefling")]
		Skill_Artificer_Tiefling = 1019,
		[Description("Feat_Sorcerer_Tiefling")]
		Feat_Sorcerer_Tiefling = 1020,
		[Description("Skill_FavoredSoul_Tiefling")]
		Skill_FavoredSoul_Tiefling = 1021,
		[Description("Spell_Cleric_Tiefling")]
		Spell_Cleric_Tiefling = 1022,
		[Description("Skill_Ranger_Tiefling")]
		Skill_Ranger_Tiefling = 1023,
		[Description("Ability_Ranger_Tiefling")]
		Ability_Ranger_Tiefling = 1024,
		[Description("Feat_Rogue_Tiefling")]
		Feat_Rogue_Tiefling = 1025,
		[Description("Skill_Warlock_Tiefling")]
		Skill_Warlock_Tiefling = 1026,
		[Description("Skill_Barbarian_Tiefling")]
		Skill_Barbarian_Tiefling = 1027,
		[Description("Spell_Ranger_Tiefling")]
		Spell_Ranger_Tiefling = 1028,
		[Description("Spell_Fighter_Tiefling")]
		Spell_Fighter_Tiefling = 1029,
		[Description("Ability_Barbarian_Tiefling")]
		Ability_Barbarian_Tiefling = 1030,
		[Description("Spell_Sorcerer_Tiefling")]
		Spell_Sorcerer_Tiefling = 1031,
		[Description("Skill_Paladin_Tiefling")]
		Skill_Paladin_Tiefling = 1032,
		[Description("Skill_Bard_Tiefling")]
		Skill_Bard_Tiefling = 1033,
		[Description("Ability_Artificer_Tiefling")]
		Ability_Artificer_Tiefling = 1034,
		[Description("Spell_Barbarian_Tiefling")]
		Spell_Barbarian_Tiefling = 1035,
		[Description("Skill_Sorcerer_Tiefling")]
		Skill_Sorcerer_Tiefling = 1036,
		[Description("Skill_Fighter_Tiefling")]
		Skill_Fighter_Tiefling = 1037,
		[Description("Ability_Rogue_Tiefling")]
		Ability_Rogue_Tiefling = 1038,
		[Description("Spell_Monk_Tiefling")]
		Spell_Monk_Tiefling = 1039,
		[Description("Spell_Paladin_Tiefling")]
		Spell_Paladin_Tiefling = 1040,
		[Description("Spell_Warlock_Tiefling")]
		Spell_Warlock_Tiefling = 1041,
		[Description("Feat_Artificer_Tiefling")]
		Feat_Artificer_Tiefling = 1042,
		[Description("Skill_Druid_Tiefling")]
		Skill_Druid_Tiefling = 1043,
		[Description("Ability_FavoredSoul_Tiefling")]
		Ability_FavoredSoul_Tiefling = 1044,
		/// <summary>
		/// Ability_Sorcerer_Tiefling = 1045 shows that values above 1023 are normal here. The
		/// enum's uint storage has ample room, and no value in this file comes near its limit.
		/// </summary>
		[Description("Ability_Sorcerer_Tiefling")]
		Ability_Sorcerer_Tiefling = 1045,
		[Description("Ability_Fighter_Tiefling")]
		Ability_Fighter_Tiefling = 1046,
		[Description("Spell_FavoredSoul_Tiefling")]
		Spell_FavoredSoul_Tiefling = 1047,
		[Description("Spell_Artificer_Tiefling")]
		Spell_Artificer_Tiefling = 1048,
		[Description("Feat_Ranger_Tiefling")]
		Feat_Ranger_Tiefling = 1049,
		[Description("Feat_Barbarian_Tiefling")]
		Feat_Barbarian_Tiefling = 1050,
		[Description("Feat_Warlock_Tiefling")]
		Feat_Warlock_Tiefling = 1051,
		[Description("Feat_Bard_Tiefling")]
		Feat_Bard_Tiefling = 1052,
		[Description("Ability_Druid_Tiefling")]
		Ability_Druid_Tiefling = 1053,
		[Description("Spell_Rogue_Tiefling")]
		Spell_Rogue_Tiefling = 1054,
		[Description("Ability_Warlock_Tiefling")]
		Ability_Warlock_Tiefling = 1055,
		[Description("Ability_Wizard_Tiefling")]
		Ability_Wizard_Tiefling = 1056,
		[Description("Feat_Druid_Tiefling")]
		Feat_Druid_Tiefling = 1057,
		[Description("Feat_Cleric_Tiefling")]
		Feat_Cleric_Tiefling = 1058,
		[Description("Skill_Wizard_Tiefling")]
		Skill_Wizard_Tiefling = 1059,
		[Description("Ability_Monk_Tiefling")]
		Ability_Monk_Tiefling = 1060,
		[Description("Ability_Paladin_Tiefling")]
		Ability_Paladin_Tiefling = 1061,
		[Description("Feat_Fighter_Tiefling")]
		Feat_Fighter_Tiefling = 1062,
		[Description("Skill_Cleric_Tiefling")]
		Skill_Cleric_Tiefling = 1063,
		[Description("Ability_Cleric_Tiefling")]
		Ability_Cleric_Tiefling = 1064,
		/// <summary>
		/// Values 1065 through 1120 add the TieflingScoundrel suffix, 56 names. It starts with
		/// "Tiefling", which is the same prefix-matching hazard as Aasimar and AasimarScourge: only
		/// an exact segment comparison separates Skill_Paladin_TieflingScoundrel from
		/// Skill_Paladin_Tiefling.
		/// </summary>
		[Description("Skill_Paladin_TieflingScoundrel")]
		Skill_Paladin_TieflingScoundrel = 1065,
		[Description("Skill_Fighter_TieflingScoundrel")]
		Skill_Fighter_TieflingScoundrel = 1066,
		[Description("Spell_Cleric_TieflingScoundrel")]
		Spell_Cleric_TieflingScoundrel = 1067,
		[Description("Feat_Bard_TieflingScoundrel")]
		Feat_Bard_TieflingScoundrel = 1068,
		[Description("Feat_Barbarian_TieflingScoundrel")]
		Feat_Barbarian_TieflingScoundrel = 1069,
		[Description("Skill_Sorcerer_TieflingScoundrel")]
		Skill_Sorcerer_TieflingScoundrel = 1070,
		[Description("Ability_Druid_TieflingScoundrel")]
		Ability_Druid_TieflingScoundrel = 1071,
		[Description("Ability_Fighter_TieflingScoundrel")]
		Ability_Fighter_TieflingScoundrel = 1072,
		[Description("Spell_Artificer_TieflingScoundrel")]
		Spell_Artificer_TieflingScoundrel = 1073,
		[Description("Spell_Sorcerer_TieflingScoundrel")]
		Spell_Sorcerer_TieflingScoundrel = 1074,
		[Description("Spell_Rogue_TieflingScoundrel")]
		Spell_Rogue_TieflingScoundrel = 1075,
		[Description("Feat_Wizard_TieflingScoundrel")]
		Feat_Wizard_TieflingScoundrel = 1076,
		[Description("Ability_Rogue_TieflingScoundrel")]
		Ability_Rogue_TieflingScoundrel = 1077,
		[Description("Ability_Cleric_TieflingScoundrel")]
		Ability_Cleric_TieflingScoundrel = 1078,
		[Description("Skill_Warlock_TieflingScoundrel")]
		Skill_Warlock_TieflingScoundrel = 1079,
		[Description("Skill_Cleric_TieflingScoundrel")]
		Skill_Cleric_TieflingScoundrel = 1080,
		[Description("Ability_Sorcerer_TieflingScoundrel")]
		Ability_Sorcerer_TieflingScoundrel = 1081,
		[Description("Skill_Barbarian_TieflingScoundrel")]
		Skill_Barbarian_TieflingScoundrel = 1082,
		[Description("Ability_Warlock_TieflingScoundrel")]
		Ability_Warlock_TieflingScoundrel = 1083,
		[Description("Spell_Paladin_TieflingScoundrel")]
		Spell_Paladin_TieflingScoundrel = 1084,
		[Description("Skill_Bard_TieflingScoundrel")]
		Skill_Bard_TieflingScoundrel = 1085,
		[Description("Ability_Paladin_TieflingScoundrel")]
		Ability_Paladin_TieflingScoundrel = 1086,
		[Description("Skill_Artificer_TieflingScoundrel")]
		Skill_Artificer_TieflingScoundrel = 1087,
		[Description("Feat_FavoredSoul_TieflingScoundrel")]
		Feat_FavoredSoul_TieflingScoundrel = 1088,
		[Description("Skill_FavoredSoul_TieflingScoundrel")]
		Skill_FavoredSoul_TieflingScoundrel = 1089,
		[Description("Ability_Ranger_TieflingScoundrel")]
		Ability_Ranger_TieflingScoundrel = 1090,
		[Description("Feat_Cleric_TieflingScoundrel")]
		Feat_Cleric_TieflingScoundrel = 1091,
		[Description("Feat_Fighter_TieflingScoundrel")]
		Feat_Fighter_TieflingScoundrel = 1092,
		[Description("Spell_Fighter_TieflingScoundrel")]
		Spell_Fighter_TieflingScoundrel = 1093,
		[Description("Spell_Bard_TieflingScoundrel")]
		Spell_Bard_TieflingScoundrel = 1094,
		[Description("Feat_Warlock_TieflingScoundrel")]
		Feat_Warlock_TieflingScoundrel = 1095,
		[Description("Feat_Artificer_TieflingScoundrel")]
		Feat_Artificer_TieflingScoundrel = 1096,
		[Description("Ability_Monk_TieflingScoundrel")]
		Ability_Monk_TieflingScoundrel = 1097,
		[Description("Feat_Monk_TieflingScoundrel")]
		Feat_Monk_TieflingScoundrel = 1098,
		[Description("Skill_Ranger_TieflingScoundrel")]
		Skill_Ranger_TieflingScoundrel = 1099,
		[Description("Spell_Barbarian_TieflingScoundrel")]
		Spell_Barbarian_TieflingScoundrel = 1100,
		[Description("Ability_Barbarian_TieflingScoundrel")]
		Ability_Barbarian_TieflingScoundrel = 1101,
		[Description("Spell_Warlock_TieflingScoundrel")]
		Spell_Warlock_TieflingScoundrel = 1102,
		[Description("Skill_Wizard_TieflingScoundrel")]
		Skill_Wizard_TieflingScoundrel = 1103,
		[Description("Ability_Bard_TieflingScoundrel")]
		Ability_Bard_TieflingScoundrel = 1104,
		[Description("Spell_Monk_TieflingScoundrel")]
		Spell_Monk_TieflingScoundrel = 1105,
		[Description("Feat_Druid_TieflingScoundrel")]
		Feat_Druid_TieflingScoundrel = 1106,
		[Description("Feat_Rogue_TieflingScoundrel")]
		Feat_Rogue_TieflingScoundrel = 1107,
		[Description("Ability_Wizard_TieflingScoundrel")]
		Ability_Wizard_TieflingScoundrel = 1108,
		[Description("Spell_Druid_TieflingScoundrel")]
		Spell_Druid_TieflingScoundrel = 1109,
		[Description("Skill_Monk_TieflingScoundrel")]
		Skill_Monk_TieflingScoundrel = 1110,
		[Description("Ability_Artificer_TieflingScoundrel")]
		Ability_Artificer_TieflingScoundrel = 1111,
		[Description("Spell_FavoredSoul_TieflingScoundrel")]
		Spell_FavoredSoul_TieflingScoundrel = 1112,
		[Description("Feat_Paladin_TieflingScoundrel")]
		Feat_Paladin_TieflingScoundrel = 1113,
		[Description("Spell_Wizard_TieflingScoundrel")]
		Spell_Wizard_TieflingScoundrel = 1114,
		[Description("Feat_Sorcerer_TieflingScoundrel")]
		Feat_Sorcerer_TieflingScoundrel = 1115,
		[Description("Feat_Ranger_TieflingScoundrel")]
		Feat_Ranger_TieflingScoundrel = 1116,
		[Description("Skill_Druid_TieflingScoundrel")]
		Skill_Druid_TieflingScoundrel = 1117,
		[Description("Skill_Rogue_TieflingScoundrel")]
		Skill_Rogue_TieflingScoundrel = 1118,
		[Description("Ability_FavoredSoul_TieflingScoundrel")]
		Ability_FavoredSoul_TieflingScoundrel = 1119,
		[Description("Spell_Ranger_TieflingScoundrel")]
		Spell_Ranger_TieflingScoundrel = 1120,
		/// <summary>
		/// Values 1121 through 1200 add the Alchemist class segment for twenty suffixes (every
		/// suffix from the earlier runs, from Human through TieflingScoundrel). That gives 20 × 4 =
		/// 80 names for 80 values. This is the widest single-class run, and its suffix order is
		/// fully mixed.
		/// </summary>
		[Description("Skill_Alchemist_PDK")]
		Skill_Alchemist_PDK = 1121,
		[Description("Spell_Alchemist_Halfling")]
		Spell_Alchemist_Halfling = 1122,
		[Description("Ability_Alchemist_Elf")]
		Ability_Alchemist_Elf = 1123,
		[Description("Skill_Alchemist_Bladeforged")]
		Skill_Alchemist_Bladeforged = 1124,
		[Description("Feat_Alchemist_HalfElf")]
		Feat_Alchemist_HalfElf = 1125,
		[Description("Skill_Alchemist_Warforged")]
		Skill_Alchemist_Warforged = 1126,
		[Description("Feat_Alchemist_Dragonborn")]
		Feat_Alchemist_Dragonborn = 1127,
		[Description("Skill_Alchemist_Dragonborn")]
		Skill_Alchemist_Dragonborn = 1128,
		[Description("Feat_Alchemist_PDK")]
		Feat_Alchemist_PDK = 1129,
		[Description("Spell_Alchemist_Bladeforged")]
		Spell_Alchemist_Bladeforged = 1130,
		[Description("Skill_Alchemist_HalfElf")]
		Skill_Alchemist_HalfElf = 1131,
		[Description("Ability_Alchemist_WildElf")]
		Ability_Alchemist_WildElf = 1132,
		[Description("Skill_Alchemist_AasimarScourge")]
		Skill_Alchemist_AasimarScourge = 1133,
		[Description("Ability_Alchemist_PDK")]
		Ability_Alchemist_PDK = 1134,
		[Description("Feat_Alchemist_Dwarf")]
		Feat_Alchemist_Dwarf = 1135,
		[Description("Spell_Alchemist_TieflingScoundrel")]
		Spell_Alchemist_TieflingScoundrel = 1136,
		[Description("Feat_Alchemist_Tiefling")]
		Feat_Alchemist_Tiefling = 1137,
		[Description("Spell_Alchemist_ShadarKai")]
		Spell_Alchemist_ShadarKai = 1138,
		[Description("Skill_Alchemist_Morninglord")]
		Skill_Alchemist_Morninglord = 1139,
		[Description("Feat_Alchemist_HalfOrc")]
		Feat_Alchemist_HalfOrc = 1140,
		[Description("Spell_Alchemist_HalfElf")]
		Spell_Alchemist_HalfElf = 1141,
		[Description("Spell_Alchemist_Dwarf")]
		Spell_Alchemist_Dwarf = 1142,
		[Description("Ability_Alchemist_Halfling")]
		Ability_Alchemist_Halfling = 1143,
		[Description("Skill_Alchemist_TieflingScoundrel")]
		Skill_Alchemist_TieflingScoundrel = 1144,
		/// <summary>
		/// Skill_Alchemist_Tiefling = 1145 follows Skill_Alchemist_TieflingScoundrel at 1144. The
		/// two related suffixes are adjacent by value here, though not elsewhere.
		/// </summary>
		[Description("Skill_Alchemist_Tiefling")]
		Skill_Alchemist_Tiefling = 1145,
		[Description("Feat_Alchemist_AasimarScourge")]
		Feat_Alchemist_AasimarScourge = 1146,
		[Description("Feat_Alchemist_EberronGnome")]
		Feat_Alchemist_EberronGnome = 1147,
		[Description("Feat_Alchemist_ShadarKai")]
		Feat_Alchemist_ShadarKai = 1148,
		[Description("Feat_Alchemist_Bladeforged")]
		Feat_Alchemist_Bladeforged = 1149,
		[Description("Spell_Alchemist_WildElf")]
		Spell_Alchemist_WildElf = 1150,
		[Description("Spell_Alchemist_Morninglord")]
		Spell_Alchemist_Morninglord = 1151,
		[Description("Spell_Alchemist_Drow")]
		Spell_Alchemist_Drow = 1152,
		[Description("Ability_Alchemist_HalfElf")]
		Ability_Alchemist_HalfElf = 1153,
		[Description("Ability_Alchemist_Dwarf")]
		Ability_Alchemist_Dwarf = 1154,
		[Description("Spell_Alchemist_Elf")]
		Spell_Alchemist_Elf = 1155,
		[Description("Feat_Alchemist_Elf")]
		Feat_Alchemist_Elf = 1156,
		[Description("Skill_Alchemist_Dwarf")]
		Skill_Alchemist_Dwarf = 1157,
		[Description("Ability_Alchemist_Drow")]
		Ability_Alchemist_Drow = 1158,
		[Description("Skill_Alchemist_Human")]
		Skill_Alchemist_Human = 1159,
		[Description("Feat_Alchemist_TieflingScoundrel")]
		Feat_Alchemist_TieflingScoundrel = 1160,
		[Description("Skill_Alchemist_Aasimar")]
		Skill_Alchemist_Aasimar = 1161,
		[Description("Spell_Alchemist_Dragonborn")]
		Spell_Alchemist_Dragonborn = 1162,
		[Description("Feat_Alchemist_Halfling")]
		Feat_Alchemist_Halfling = 1163,
		[Description("Skill_Alchemist_WildElf")]
		Skill_Alchemist_WildElf = 1164,
		[Description("Skill_Alchemist_Drow")]
		Skill_Alchemist_Drow = 1165,
		[Description("Skill_Alchemist_Halfling")]
		Skill_Alchemist_Halfling = 1166,
		[Description("Ability_Alchemist_TieflingScoundrel")]
		Ability_Alchemist_TieflingScoundrel = 1167,
		[Description("Ability_Alchemist_Tiefling")]
		Ability_Alchemist_Tiefling = 1168,
		[Description("Spell_Alchemist_EberronGnome")]
		Spell_Alchemist_EberronGnome = 1169,
		[Description("Spell_Alchemist_Warforged")]
		Spell_Alchemist_Warforged = 1170,
		[Description("Skill_Alchemist_HalfOrc")]
		Skill_Alchemist_HalfOrc = 1171,
		[Description("Ability_Alchemist_Warforged")]
		Ability_Alchemist_Warforged = 1172,
		[Description("Skill_Alchemist_DeepGnome")]
		Skill_Alchemist_DeepGnome = 1173,
		[Description("Skill_Alchemist_Elf")]
		Skill_Alchemist_Elf = 1174,
		[Description("Spell_Alchemist_AasimarScourge")]
		Spell_Alchemist_AasimarScourge = 1175,
		[Description("Spell_Alchemist_Aasimar")]
		Spell_Alchemist_Aasimar = 1176,
		[Description("Ability_Alchemist_Aasimar")]
		Ability_Alchemist_Aasimar = 1177,
		[Description("Ability_Alchemist_Dragonborn")]
		Ability_Alchemist_Dragonborn = 1178,
		[Description("Ability_Alchemist_ShadarKai")]
		Ability_Alchemist_ShadarKai = 1179,
		[Description("Skill_Alchemist_ShadarKai")]
		Skill_Alchemist_ShadarKai = 1180,
		[Description("Spell_Alchemist_PDK")]
		Spell_Alchemist_PDK = 1181,
		[Description("Feat_Alchemist_Morninglord")]
		Feat_Alchemist_Morninglord = 1182,
		[Description("Spell_Alchemist_Human")]
		Spell_Alchemist_Human = 1183,
		[Description("Ability_Alchemist_HalfOrc")]
		Ability_Alchemist_HalfOrc = 1184,
		[Description("Spell_Alchemist_Tiefling")]
		Spell_Alchemist_Tiefling = 1185,
		[Description("Ability_Alchemist_EberronGnome")]
		Ability_Alchemist_EberronGnome = 1186,
		[Description("Ability_Alchemist_Bladeforged")]
		Ability_Alchemist_Bladeforged = 1187,
		[Description("Spell_Alchemist_HalfOrc")]
		Spell_Alchemist_HalfOrc = 1188,
		[Description("Feat_Alchemist_Aasimar")]
		Feat_Alchemist_Aasimar = 1189,
		[Description("Feat_Alchemist_WildElf")]
		Feat_Alchemist_WildElf = 1190,
		[Description("Skill_Alchemist_EberronGnome")]
		Skill_Alchemist_EberronGnome = 1191,
		[Description("Ability_Alchemist_Morninglord")]
		Ability_Alchemist_Morninglord = 1192,
		[Description("Ability_Alchemist_Human")]
		Ability_Alchemist_Human = 1193,
		[Description("Ability_Alchemist_AasimarScourge")]
		Ability_Alchemist_AasimarScourge = 1194,
		[Description("Spell_Alchemist_DeepGnome")]
		Spell_Alchemist_DeepGnome = 1195,
		[Description("Feat_Alchemist_DeepGnome")]
		Feat_Alchemist_DeepGnome = 1196,
		[Description("Ability_Alchemist_DeepGnome")]
		Ability_Alchemist_DeepGnome = 1197,
		[Description("Feat_Alchemist_Warforged")]
		Feat_Alchemist_Warforged = 1198,
		[Description("Feat_Alchemist_Human")]
		Feat_Alchemist_Human = 1199,
		[Description("Feat_Alchemist_Drow")]
		Feat_Alchemist_Drow = 1200,
		/// <summary>
		/// Values 1201 through 1320 add two suffixes, Shifter and ShifterIconic, for fifteen
		/// classes (the fourteen from the DeepGnome run plus Alchemist). That gives 15 × 2 × 4 =
		/// 120 names for 120 values. From here on, each new race comes as a plain suffix and an
		/// Iconic variant, and they are interleaved. "ShifterIconic" starts with "Shifter", so the
		/// same exact-segment rule applies.
		/// </summary>
		[Description("Spell_Warlock_ShifterIconic")]
		Spell_Warlock_ShifterIconic = 1201,
		[Description("Feat_Fighter_ShifterIconic")]
		Feat_Fighter_ShifterIconic = 1202,
		[Description("Skill_Artificer_ShifterIconic")]
		Skill_Artificer_ShifterIconic = 1203,
		[Description("Spell_Wizard_Shifter")]
		Spell_Wizard_Shifter = 1204,
		[Description("Spell_Bard_Shifter")]
		Spell_Bard_Shifter = 1205,
		[Description("Spell_Barbarian_Shifter")]
		Spell_Barbarian_Shifter = 1206,
		[Description("Skill_FavoredSoul_Shifter")]
		Skill_FavoredSoul_Shifter = 1207,
		[Description("Skill_Cleric_ShifterIconic")]
		Skill_Cleric_ShifterIconic = 1208,
		[Description("Ability_Fighter_ShifterIconic")]
		Ability_Fighter_ShifterIconic = 1209,
		[Description("Feat_Fighter_Shifter")]
		Feat_Fighter_Shifter = 1210,
		[Description("Skill_Rogue_Shifter")]
		Skill_Rogue_Shifter = 1211,
		[Description("Ability_Rogue_ShifterIconic")]
		Ability_Rogue_ShifterIconic = 1212,
		[Description("Spell_Artificer_Shifter")]
		Spell_Artificer_Shifter = 1213,
		[Description("Ability_Sorcerer_Shifter")]
		Ability_Sorcerer_Shifter = 1214,
		[Description("Spell_Druid_ShifterIconic")]
		Spell_Druid_ShifterIconic = 1215,
		[Description("Feat_Ranger_ShifterIconic")]
		Feat_Ranger_ShifterIconic = 1216,
		[Description("Skill_Bard_ShifterIconic")]
		Skill_Bard_ShifterIconic = 1217,
		[Description("Ability_Ranger_ShifterIconic")]
		Ability_Ranger_ShifterIconic = 1218,
		[Description("Spell_Fighter_Shifter")]
		Spell_Fighter_Shifter = 1219,
		[Description("Spell_Ranger_ShifterIconic")]
		Spell_Ranger_ShifterIconic = 1220,
		[Description("Ability_Artificer_ShifterIconic")]
		Ability_Artificer_ShifterIconic = 1221,
		[Description("Ability_Paladin_ShifterIconic")]
		Ability_Paladin_ShifterIconic = 1222,
		[Description("Ability_Cleric_ShifterIconic")]
		Ability_Cleric_ShifterIconic = 1223,
		[Description("Ability_Bard_ShifterIconic")]
		Ability_Bard_ShifterIconic = 1224,
		[Description("Spell_Alchemist_Shifter")]
		Spell_Alchemist_Shifter = 1225,
		[Description("Skill_Barbarian_Shifter")]
		Skill_Barbarian_Shifter = 1226,
		[Description("Spell_Artificer_ShifterIconic")]
		Spell_Artificer_ShifterIconic = 1227,
		[Description("Skill_Fighter_ShifterIconic")]
		Skill_Fighter_ShifterIconic = 1228,
		[Description("Skill_Barbarian_ShifterIconic")]
		Skill_Barbarian_ShifterIconic = 1229,
		[Description("Skill_Artificer_Shifter")]
		Skill_Artificer_Shifter = 1230,
		[Description("Skill_Ranger_Shifter")]
		Skill_Ranger_Shifter = 1231,
		[Description("Skill_Fighter_Shifter")]
		Skill_Fighter_Shifter = 1232,
		[Description("Skill_Bard_Shifter")]
		Skill_Bard_Shifter = 1233,
		[Description("Spell_Wizard_ShifterIconic")]
		Spell_Wizard_ShifterIconic = 1234,
		[Description("Spell_Paladin_Shifter")]
		Spell_Paladin_Shifter = 1235,
		[Description("Feat_Rogue_ShifterIconic")]
		Feat_Rogue_ShifterIconic = 1236,
		[Description("Skill_FavoredSoul_ShifterIconic")]
		Skill_FavoredSoul_ShifterIconic = 1237,
		[Description("Spell_Druid_Shifter")]
		Spell_Druid_Shifter = 1238,
		[Description("Skill_Rogue_ShifterIconic")]
		Skill_Rogue_ShifterIconic = 1239,
		[Description("Ability_Warlock_ShifterIconic")]
		Ability_Warlock_ShifterIconic = 1240,
		[Description("Ability_Warlock_Shifter")]
		Ability_Warlock_Shifter = 1241,
		[Description("Ability_Druid_Shifter")]
		Ability_Druid_Shifter = 1242,
		[Description("Spell_Barbarian_ShifterIconic")]
		Spell_Barbarian_ShifterIconic = 1243,
		[Description("Spell_Sorcerer_Shifter")]
		Spell_Sorcerer_Shifter = 1244,
		/// <summary>
		/// Feat_Warlock_Shifter = 1245 sits between a Sorcerer and a FavoredSoul entry. Finding all
		/// Shifter or ShifterIconic values means filtering names, not slicing the range.
		/// </summary>
		[Description("Feat_Warlock_Shifter")]
		Feat_Warlock_Shifter = 1245,
		[Description("Ability_FavoredSoul_Shifter")]
		Ability_FavoredSoul_Shifter = 1246,
		[Description("Ability_Ranger_Shifter")]
		Ability_Ranger_Shifter = 1247,
		[Description("Skill_Wizard_ShifterIconic")]
		Skill_Wizard_ShifterIconic = 1248,
		[Description("Spell_Cleric_Shifter")]
		Spell_Cleric_Shifter = 1249,
		[Description("Feat_FavoredSoul_Shifter")]
		Feat_FavoredSoul_Shifter = 1250,
		[Description("Feat_Sorcerer_Shifter")]
		Feat_Sorcerer_Shifter = 1251,
		[Description("Feat_Barbarian_Shifter")]
		Feat_Barbarian_Shifter = 1252,
		[Description("Skill_Wizard_Shifter")]
		Skill_Wizard_Shifter = 1253,
		[Description("Ability_Rogue_Shifter")]
		Ability_Rogue_Shifter = 1254,
		[Description("Feat_Sorcerer_ShifterIconic")]
		Feat_Sorcerer_ShifterIconic = 1255,
		[Description("Feat_Barbarian_ShifterIconic")]
		Feat_Barbarian_ShifterIconic = 1256,
		[Description("Skill_Warlock_ShifterIconic")]
		Skill_Warlock_ShifterIconic = 1257,
		[Description("Spell_Ranger_Shifter")]
		Spell_Ranger_Shifter = 1258,
		[Description("Ability_Bard_Shifter")]
		Ability_Bard_Shifter = 1259,
		[Description("Ability_Barbarian_ShifterIconic")]
		Ability_Barbarian_ShifterIconic = 1260,
		[Description("Spell_FavoredSoul_Shifter")]
		Spell_FavoredSoul_Shifter = 1261,
		[Description("Ability_Cleric_Shifter")]
		Ability_Cleric_Shifter = 1262,
		[Description("Spell_Cleric_ShifterIconic")]
		Spell_Cleric_ShifterIconic = 1263,
		[Description("Spell_Bard_ShifterIconic")]
		Spell_Bard_ShifterIconic = 1264,
		[Description("Skill_Monk_ShifterIconic")]
		Skill_Monk_ShifterIconic = 1265,
		[Description("Ability_Wizard_ShifterIconic")]
		Ability_Wizard_ShifterIconic = 1266,
		[Description("Skill_Sorcerer_Shifter")]
		Skill_Sorcerer_Shifter = 1267,
		[Description("Skill_Cleric_Shifter")]
		Skill_Cleric_Shifter = 1268,
		[Description("Ability_Artificer_Shifter")]
		Ability_Artificer_Shifter = 1269,
		[Description("Spell_FavoredSoul_ShifterIconic")]
		Spell_FavoredSoul_ShifterIconic = 1270,
		[Description("Skill_Sorcerer_ShifterIconic")]
		Skill_Sorcerer_ShifterIconic = 1271,
		[Description("Ability_Sorcerer_ShifterIconic")]
		Ability_Sorcerer_ShifterIconic = 1272,
		[Description("Feat_Druid_Shifter")]
		Feat_Druid_Shifter = 1273,
		[Description("Feat_Wizard_Shifter")]
		Feat_Wizard_Shifter = 1274,
		[Description("Feat_Druid_ShifterIconic")]
		Feat_Druid_ShifterIconic = 1275,
		[Description("Feat_Wizard_ShifterIconic")]
		Feat_Wizard_ShifterIconic = 1276,
		[Description("Skill_Monk_Shifter")]
		Skill_Monk_Shifter = 1277,
		[Description("Ability_Wizard_Shifter")]
		Ability_Wizard_Shifter = 1278,
		[Description("Spell_Rogue_ShifterIconic")]
		Spell_Rogue_ShifterIconic = 1279,
		[Description("Feat_Artificer_ShifterIconic")]
		Feat_Artificer_ShifterIconic = 1280,
		[Description("Feat_Paladin_ShifterIconic")]
		Feat_Paladin_ShifterIconic = 1281,
		[Description("Ability_Druid_ShifterIconic")]
		Ability_Druid_ShifterIconic = 1282,
		[Description("Ability_FavoredSoul_ShifterIconic")]
		Ability_FavoredSoul_ShifterIconic = 1283,
		[Description("Feat_Bard_Shifter")]
		Feat_Bard_Shifter = 1284,
		[Description("Skill_Paladin_Shifter")]
		Skill_Paladin_Shifter = 1285,
		[Description("Ability_Monk_Shifter")]
		Ability_Monk_Shifter = 1286,
		[Description("Spell_Sorcerer_ShifterIconic")]
		Spell_Sorcerer_ShifterIconic = 1287,
		[Description("Spell_Paladin_ShifterIconic")]
		Spell_Paladin_ShifterIconic = 1288,
		[Description("Feat_Monk_ShifterIconic")]
		Feat_Monk_ShifterIconic = 1289,
		[Description("Skill_Druid_ShifterIconic")]
		Skill_Druid_ShifterIconic = 1290,
		[Description("Spell_Rogue_Shifter")]
		Spell_Rogue_Shifter = 1291,
		[Description("Skill_Druid_Shifter")]
		Skill_Druid_Shifter = 1292,
		[Description("Feat_FavoredSoul_ShifterIconic")]
		Feat_FavoredSoul_ShifterIconic = 1293,
		[Description("Skill_Ranger_ShifterIconic")]
		Skill_Ranger_ShifterIconic = 1294,
		/// <summary>
		/// Spell_Warlock_Shifter = 1295 lies near the end of the Shifter run. Its ShifterIconic
		/// counterpart is 1201, at the very start, which is an example of how far apart the two
		/// variants of one pairing can be.
		/// </summary>
		[Description("Spell_Warlock_Shifter")]
		Spell_Warlock_Shifter = 1295,
		[Description("Feat_Paladin_Shifter")]
		Feat_Paladin_Shifter = 1296,
		[Description("Feat_Cleric_Shifter")]
		Feat_Cleric_Shifter = 1297,
		[Description("Spell_Monk_ShifterIconic")]
		Spell_Monk_ShifterIconic = 1298,
		[Description("Feat_Warlock_ShifterIconic")]
		Feat_Warlock_ShifterIconic = 1299,
		[Description("Feat_Cleric_ShifterIconic")]
		Feat_Cleric_ShifterIconic = 1300,
		[Description("Feat_Monk_Shifter")]
		Feat_Monk_Shifter = 1301,
		[Description("Feat_Rogue_Shifter")]
		Feat_Rogue_Shifter = 1302,
		[Description("Ability_Fighter_Shifter")]
		Ability_Fighter_Shifter = 1303,
		[Description("Spell_Alchemist_ShifterIconic")]
		Spell_Alchemist_ShifterIconic = 1304,
		[Description("Spell_Fighter_ShifterIconic")]
		Spell_Fighter_ShifterIconic = 1305,
		[Description("Skill_Paladin_ShifterIconic")]
		Skill_Paladin_ShifterIconic = 1306,
		[Description("Spell_Monk_Shifter")]
		Spell_Monk_Shifter = 1307,
		[Description("Feat_Ranger_Shifter")]
		Feat_Ranger_Shifter = 1308,
		[Description("Feat_Bard_ShifterIconic")]
		Feat_Bard_ShifterIconic = 1309,
		[Description("Ability_Monk_ShifterIconic")]
		Ability_Monk_ShifterIconic = 1310,
		[Description("Feat_Artificer_Shifter")]
		Feat_Artificer_Shifter = 1311,
		[Description("Skill_Warlock_Shifter")]
		Skill_Warlock_Shifter = 1312,
		[Description("Ability_Paladin_Shifter")]
		Ability_Paladin_Shifter = 1313,
		[Description("Ability_Barbarian_Shifter")]
		Ability_Barbarian_Shifter = 1314,
		[Description("Skill_Alchemist_Shifter")]
		Skill_Alchemist_Shifter = 1315,
		[Description("Ability_Alchemist_ShifterIconic")]
		Ability_Alchemist_ShifterIconic = 1316,
		[Description("Skill_Alchemist_ShifterIconic")]
		Skill_Alchemist_ShifterIconic = 1317,
		[Description("Feat_Alchemist_Shifter")]
		Feat_Alchemist_Shifter = 1318,
		[Description("Ability_Alchemist_Shifter")]
		Ability_Alchemist_Shifter = 1319,
		[Description("Feat_Alchemist_ShifterIconic")]
		Feat_Alchemist_ShifterIconic = 1320,
		/// <summary>
		/// Values 1321 through 1440 add Tabaxi and TabaxiIconic for the same fifteen classes, 120
		/// names. The layout matches the Shifter run: two interleaved suffixes, and the Iconic one
		/// begins with the plain one.
		/// </summary>
		[Description("Ability_Fighter_TabaxiIconic")]
		Ability_Fighter_TabaxiIconic = 1321,
		[Description("Ability_Druid_Tabaxi")]
		Ability_Druid_Tabaxi = 1322,
		[Description("Spell_Rogue_TabaxiIconic")]
		Spell_Rogue_TabaxiIconic = 1323,
		[Description("Skill_Sorcerer_TabaxiIconic")]
		Skill_Sorcerer_TabaxiIconic = 1324,
		[Description("Skill_Cleric_Tabaxi")]
		Skill_Cleric_Tabaxi = 1325,
		[Description("Ability_Sorcerer_Tabaxi")]
		Ability_Sorcerer_Tabaxi = 1326,
		[Description("Ability_Fighter_Tabaxi")]
		Ability_Fighter_Tabaxi = 1327,
		[Description("Spell_Artificer_TabaxiIconic")]
		Spell_Artificer_TabaxiIconic = 1328,
		[Description("Feat_Artificer_TabaxiIconic")]
		Feat_Artificer_TabaxiIconic = 1329,
		[Description("Skill_Druid_TabaxiIconic")]
		Skill_Druid_TabaxiIconic = 1330,
		[Description("Feat_Druid_TabaxiIconic")]
		Feat_Druid_TabaxiIconic = 1331,
		[Description("Feat_Sorcerer_TabaxiIconic")]
		Feat_Sorcerer_TabaxiIconic = 1332,
		[Description("Skill_Bard_TabaxiIconic")]
		Skill_Bard_TabaxiIconic = 1333,
		[Description("Spell_Artificer_Tabaxi")]
		Spell_Artificer_Tabaxi = 1334,
		[Description("Feat_Druid_Tabaxi")]
		Feat_Druid_Tabaxi = 1335,
		[Description("Ability_Cleric_Tabaxi")]
		Ability_Cleric_Tabaxi = 1336,
		[Description("Ability_Artificer_TabaxiIconic")]
		Ability_Artificer_TabaxiIconic = 1337,
		[Description("Spell_Paladin_Tabaxi")]
		Spell_Paladin_Tabaxi = 1338,
		[Description("Feat_Monk_Tabaxi")]
		Feat_Monk_Tabaxi = 1339,
		[Description("Feat_Rogue_Tabaxi")]
		Feat_Rogue_Tabaxi = 1340,
		[Description("Skill_Monk_Tabaxi")]
		Skill_Monk_Tabaxi = 1341,
		[Description("Ability_Alchemist_Tabaxi")]
		Ability_Alchemist_Tabaxi = 1342,
		[Description("Spell_Fighter_TabaxiIconic")]
		Spell_Fighter_TabaxiIconic = 1343,
		[Description("Spell_Cleric_TabaxiIconic")]
		Spell_Cleric_TabaxiIconic = 1344,
		[Description("Feat_Rogue_TabaxiIconic")]
		Feat_Rogue_TabaxiIconic = 1345,
		[Description("Feat_Fighter_Tabaxi")]
		Feat_Fighter_Tabaxi = 1346,
		[Description("Feat_Barbarian_Tabaxi")]
		Feat_Barbarian_Tabaxi = 1347,
		[Description("Feat_Barbarian_TabaxiIconic")]
		Feat_Barbarian_TabaxiIconic = 1348,
		[Description("Ability_Wizard_TabaxiIconic")]
		Ability_Wizard_TabaxiIconic = 1349,
		[Description("Spell_Warlock_Tabaxi")]
		Spell_Warlock_Tabaxi = 1350,
		[Description("Spell_Rogue_Tabaxi")]
		Spell_Rogue_Tabaxi = 1351,
		[Description("Spell_Warlock_TabaxiIconic")]
		Spell_Warlock_TabaxiIconic = 1352,
		[Description("Spell_Bard_TabaxiIconic")]
		Spell_Bard_TabaxiIconic = 1353,
		[Description("Feat_Wizard_TabaxiIconic")]
		Feat_Wizard_TabaxiIconic = 1354,
		[Description("Spell_Druid_Tabaxi")]
		Spell_Druid_Tabaxi = 1355,
		[Description("Spell_FavoredSoul_Tabaxi")]
		Spell_FavoredSoul_Tabaxi = 1356,
		[Description("Spell_Fighter_Tabaxi")]
		Spell_Fighter_Tabaxi = 1357,
		[Description("Feat_Alchemist_Tabaxi")]
		Feat_Alchemist_Tabaxi = 1358,
		[Description("Skill_Artificer_Tabaxi")]
		Skill_Artificer_Tabaxi = 1359,
		[Description("Skill_Wizard_Tabaxi")]
		Skill_Wizard_Tabaxi = 1360,
		[Description("Ability_Ranger_Tabaxi")]
		Ability_Ranger_Tabaxi = 1361,
		[Description("Spell_FavoredSoul_TabaxiIconic")]
		Spell_FavoredSoul_TabaxiIconic = 1362,
		[Description("Ability_FavoredSoul_TabaxiIconic")]
		Ability_FavoredSoul_TabaxiIconic = 1363,
		[Description("Skill_Rogue_Tabaxi")]
		Skill_Rogue_Tabaxi = 1364,
		[Description("Skill_Barbarian_Tabaxi")]
		Skill_Barbarian_Tabaxi = 1365,
		[Description("Spell_Ranger_TabaxiIconic")]
		Spell_Ranger_TabaxiIconic = 1366,
		[Description("Feat_Paladin_TabaxiIconic")]
		Feat_Paladin_TabaxiIconic = 1367,
		[Description("Ability_Warlock_TabaxiIconic")]
		Ability_Warlock_TabaxiIconic = 1368,
		[Description("Skill_Sorcerer_Tabaxi")]
		Skill_Sorcerer_Tabaxi = 1369,
		/// <summary>
		/// Ability_Artificer_Tabaxi = 1370 and Skill_Rogue_TabaxiIconic = 1371 show the two
		/// suffixes alternating without pattern.
		/// </summary>
		[Description("Ability_Artificer_Tabaxi")]
		Ability_Artificer_Tabaxi = 1370,
		[Description("Skill_Rogue_TabaxiIconic")]
		Skill_Rogue_TabaxiIconic = 1371,
		[Description("Spell_Barbarian_TabaxiIconic")]
		Spell_Barbarian_TabaxiIconic = 1372,
		[Description("Ability_Rogue_TabaxiIconic")]
		Ability_Rogue_TabaxiIconic = 1373,
		[Description("Ability_Barbarian_TabaxiIconic")]
		Ability_Barbarian_TabaxiIconic = 1374,
		[Description("Feat_Artificer_Tabaxi")]
		Feat_Artificer_Tabaxi = 1375,
		[Description("Feat_FavoredSoul_Tabaxi")]
		Feat_FavoredSoul_Tabaxi = 1376,
		[Description("Skill_Alchemist_Tabaxi")]
		Skill_Alchemist_Tabaxi = 1377,
		[Description("Ability_Monk_Tabaxi")]
		Ability_Monk_Tabaxi = 1378,
		[Description("Ability_Druid_TabaxiIconic")]
		Ability_Druid_TabaxiIconic = 1379,
		[Description("Spell_Sorcerer_Tabaxi")]
		Spell_Sorcerer_Tabaxi = 1380,
		[Description("Spell_Cleric_Tabaxi")]
		Spell_Cleric_Tabaxi = 1381,
		[Description("Feat_Wizard_Tabaxi")]
		Feat_Wizard_Tabaxi = 1382,
		[Description("Skill_Paladin_Tabaxi")]
		Skill_Paladin_Tabaxi = 1383,
		[Description("Ability_Paladin_Tabaxi")]
		Ability_Paladin_Tabaxi = 1384,
		[Description("Ability_Barbarian_Tabaxi")]
		Ability_Barbarian_Tabaxi = 1385,
		[Description("Spell_Monk_TabaxiIconic")]
		Spell_Monk_TabaxiIconic = 1386,
		[Description("Skill_FavoredSoul_TabaxiIconic")]
		Skill_FavoredSoul_TabaxiIconic = 1387,
		[Description("Skill_Paladin_TabaxiIconic")]
		Skill_Paladin_TabaxiIconic = 1388,
		[Description("Skill_Cleric_TabaxiIconic")]
		Skill_Cleric_TabaxiIconic = 1389,
		[Description("Feat_Cleric_Tabaxi")]
		Feat_Cleric_Tabaxi = 1390,
		[Description("Skill_FavoredSoul_Tabaxi")]
		Skill_FavoredSoul_Tabaxi = 1391,
		[Description("Skill_Fighter_Tabaxi")]
		Skill_Fighter_Tabaxi = 1392,
		[Description("Feat_Cleric_TabaxiIconic")]
		Feat_Cleric_TabaxiIconic = 1393,
		[Description("Ability_Monk_TabaxiIconic")]
		Ability_Monk_TabaxiIconic = 1394,
		[Description("Ability_Cleric_TabaxiIconic")]
		Ability_Cleric_TabaxiIconic = 1395,
		[Description("Spell_Ranger_Tabaxi")]
		Spell_Ranger_Tabaxi = 1396,
		[Description("Spell_Barbarian_Tabaxi")]
		Spell_Barbarian_Tabaxi = 1397,
		[Description("Feat_Warlock_TabaxiIconic")]
		Feat_Warlock_TabaxiIconic = 1398,
		[Description("Feat_Ranger_TabaxiIconic")]
		Feat_Ranger_TabaxiIconic = 1399,
		[Description("Ability_Bard_TabaxiIconic")]
		Ability_Bard_TabaxiIconic = 1400,
		[Description("Spell_Alchemist_Tabaxi")]
		Spell_Alchemist_Tabaxi = 1401,
		[Description("Spell_Monk_Tabaxi")]
		Spell_Monk_Tabaxi = 1402,
		[Description("Feat_Sorcerer_Tabaxi")]
		Feat_Sorcerer_Tabaxi = 1403,
		[Description("Feat_Monk_TabaxiIconic")]
		Feat_Monk_TabaxiIconic = 1404,
		[Description("Skill_Wizard_TabaxiIconic")]
		Skill_Wizard_TabaxiIconic = 1405,
		[Description("Ability_Ranger_TabaxiIconic")]
		Ability_Ranger_TabaxiIconic = 1406,
		[Description("Spell_Bard_Tabaxi")]
		Spell_Bard_Tabaxi = 1407,
		[Description("Skill_Warlock_TabaxiIconic")]
		Skill_Warlock_TabaxiIconic = 1408,
		[Description("Skill_Monk_TabaxiIconic")]
		Skill_Monk_TabaxiIconic = 1409,
		[Description("Skill_Barbarian_TabaxiIconic")]
		Skill_Barbarian_TabaxiIconic = 1410,
		[Description("Ability_Alchemist_TabaxiIconic")]
		Ability_Alchemist_TabaxiIconic = 1411,
		[Description("Ability_Sorcerer_TabaxiIconic")]
		Ability_Sorcerer_TabaxiIconic = 1412,
		[Description("Feat_Bard_Tabaxi")]
		Feat_Bard_Tabaxi = 1413,
		[Description("Spell_Alchemist_TabaxiIconic")]
		Spell_Alchemist_TabaxiIconic = 1414,
		[Description("Ability_Paladin_TabaxiIconic")]
		Ability_Paladin_TabaxiIconic = 1415,
		[Description("Feat_Ranger_Tabaxi")]
		Feat_Ranger_Tabaxi = 1416,
		[Description("Skill_Bard_Tabaxi")]
		Skill_Bard_Tabaxi = 1417,
		[Description("Feat_Warlock_Tabaxi")]
		Feat_Warlock_Tabaxi = 1418,
		[Description("Skill_Warlock_Tabaxi")]
		Skill_Warlock_Tabaxi = 1419,
		[Description("Skill_Druid_Tabaxi")]
		Skill_Druid_Tabaxi = 1420,
		[Description("Ability_Bard_Tabaxi")]
		Ability_Bard_Tabaxi = 1421,
		[Description("Spell_Druid_TabaxiIconic")]
		Spell_Druid_TabaxiIconic = 1422,
		[Description("Feat_Fighter_TabaxiIconic")]
		Feat_Fighter_TabaxiIconic = 1423,
		[Description("Ability_Wizard_Tabaxi")]
		Ability_Wizard_Tabaxi = 1424,
		[Description("Spell_Sorcerer_TabaxiIconic")]
		Spell_Sorcerer_TabaxiIconic = 1425,
		[Description("Spell_Paladin_TabaxiIconic")]
		Spell_Paladin_TabaxiIconic = 1426,
		[Description("Feat_FavoredSoul_TabaxiIconic")]
		Feat_FavoredSoul_TabaxiIconic = 1427,
		[Description("Skill_Artificer_TabaxiIconic")]
		Skill_Artificer_TabaxiIconic = 1428,
		[Description("Skill_Ranger_TabaxiIconic")]
		Skill_Ranger_TabaxiIconic = 1429,
		[Description("Spell_Wizard_Tabaxi")]
		Spell_Wizard_Tabaxi = 1430,
		[Description("Ability_FavoredSoul_Tabaxi")]
		Ability_FavoredSoul_Tabaxi = 1431,
		[Description("Ability_Rogue_Tabaxi")]
		Ability_Rogue_Tabaxi = 1432,
		[Description("Spell_Wizard_TabaxiIconic")]
		Spell_Wizard_TabaxiIconic = 1433,
		[Description("Feat_Alchemist_TabaxiIconic")]
		Feat_Alchemist_TabaxiIconic = 1434,
		[Description("Feat_Bard_TabaxiIconic")]
		Feat_Bard_TabaxiIconic = 1435,
		[Description("Skill_Alchemist_TabaxiIconic")]
		Skill_Alchemist_TabaxiIconic = 1436,
		[Description("Skill_Fighter_TabaxiIconic")]
		Skill_Fighter_TabaxiIconic = 1437,
		[Description("Feat_Paladin_Tabaxi")]
		Feat_Paladin_Tabaxi = 1438,
		[Description("Skill_Ranger_Tabaxi")]
		Skill_Ranger_Tabaxi = 1439,
		[Description("Ability_Warlock_Tabaxi")]
		Ability_Warlock_Tabaxi = 1440,
		/// <summary>
		/// Values 1441 through 1560 add Eladrin and EladrinIconic for the fifteen classes, 120
		/// names, interleaved like the Shifter and Tabaxi runs.
		/// </summary>
		[Description("Spell_Paladin_EladrinIconic")]
		Spell_Paladin_EladrinIconic = 1441,
		[Description("Feat_Ranger_EladrinIconic")]
		Feat_Ranger_EladrinIconic = 1442,
		[Description("Ability_Artificer_EladrinIconic")]
		Ability_Artificer_EladrinIconic = 1443,
		[Description("Skill_Wizard_Eladrin")]
		Skill_Wizard_Eladrin = 1444,
		[Description("Ability_Alchemist_Eladrin")]
		Ability_Alchemist_Eladrin = 1445,
		[Description("Spell_Warlock_EladrinIconic")]
		Spell_Warlock_EladrinIconic = 1446,
		[Description("Ability_Ranger_EladrinIconic")]
		Ability_Ranger_EladrinIconic = 1447,
		[Description("Feat_Barbarian_Eladrin")]
		Feat_Barbarian_Eladrin = 1448,
		[Description("Skill_FavoredSoul_Eladrin")]
		Skill_FavoredSoul_Eladrin = 1449,
		[Description("Skill_Rogue_Eladrin")]
		Skill_Rogue_Eladrin = 1450,
		[Description("Feat_Druid_EladrinIconic")]
		Feat_Druid_EladrinIconic = 1451,
		[Description("Skill_Druid_EladrinIconic")]
		Skill_Druid_EladrinIconic = 1452,
		[Description("Skill_Sorcerer_EladrinIconic")]
		Skill_Sorcerer_EladrinIconic = 1453,
		[Description("Feat_Paladin_Eladrin")]
		Feat_Paladin_Eladrin = 1454,
		[Description("Skill_Ranger_Eladrin")]
		Skill_Ranger_Eladrin = 1455,
		[Description("Ability_Druid_Eladrin")]
		Ability_Druid_Eladrin = 1456,
		[Description("Skill_Warlock_EladrinIconic")]
		Skill_Warlock_EladrinIconic = 1457,
		[Description("Skill_Bard_EladrinIconic")]
		Skill_Bard_EladrinIconic = 1458,
		[Description("Ability_Wizard_EladrinIconic")]
		Ability_Wizard_EladrinIconic = 1459,
		[Description("Spell_Bard_Eladrin")]
		Spell_Bard_Eladrin = 1460,
		[Description("Ability_Warlock_Eladrin")]
		Ability_Warlock_Eladrin = 1461,
		[Description("Ability_Artificer_Eladrin")]
		Ability_Artificer_Eladrin = 1462,
		[Description("Feat_Cleric_EladrinIconic")]
		Feat_Cleric_EladrinIconic = 1463,
		[Description("Skill_FavoredSoul_EladrinIconic")]
		Skill_FavoredSoul_EladrinIconic = 1464,
		[Description("Spell_Warlock_Eladrin")]
		Spell_Warlock_Eladrin = 1465,
		[Description("Ability_Ranger_Eladrin")]
		Ability_Ranger_Eladrin = 1466,
		[Description("Spell_Sorcerer_EladrinIconic")]
		Spell_Sorcerer_EladrinIconic = 1467,
		[Description("Skill_Monk_EladrinIconic")]
		Skill_Monk_EladrinIconic = 1468,
		[Description("Ability_Alchemist_EladrinIconic")]
		Ability_Alchemist_EladrinIconic = 1469,
		[Description("Ability_Fighter_Eladrin")]
		Ability_Fighter_Eladrin = 1470,
		[Description("Feat_Barbarian_EladrinIconic")]
		Feat_Barbarian_EladrinIconic = 1471,
		[Description("Spell_Paladin_Eladrin")]
		Spell_Paladin_Eladrin = 1472,
		[Description("Skill_Druid_Eladrin")]
		Skill_Druid_Eladrin = 1473,
		[Description("Skill_Artificer_Eladrin")]
		Skill_Artificer_Eladrin = 1474,
		[Description("Ability_Bard_Eladrin")]
		Ability_Bard_Eladrin = 1475,
		[Description("Spell_Fighter_EladrinIconic")]
		Spell_Fighter_EladrinIconic = 1476,
		[Description("Skill_Ranger_EladrinIconic")]
		Skill_Ranger_EladrinIconic = 1477,
		[Description("Skill_Paladin_EladrinIconic")]
		Skill_Paladin_EladrinIconic = 1478,
		[Description("Ability_Fighter_EladrinIconic")]
		Ability_Fighter_EladrinIconic = 1479,
		[Description("Feat_Artificer_Eladrin")]
		Feat_Artificer_Eladrin = 1480,
		[Description("Feat_Fighter_Eladrin")]
		Feat_Fighter_Eladrin = 1481,
		[Description("Skill_Warlock_Eladrin")]
		Skill_Warlock_Eladrin = 1482,
		[Description("Ability_FavoredSoul_Eladrin")]
		Ability_FavoredSoul_Eladrin = 1483,
		[Description("Ability_Paladin_Eladrin")]
		Ability_Paladin_Eladrin = 1484,
		[Description("Feat_Rogue_EladrinIconic")]
		Feat_Rogue_EladrinIconic = 1485,
		[Description("Ability_Rogue_EladrinIconic")]
		Ability_Rogue_EladrinIconic = 1486,
		[Description("Feat_Sorcerer_Eladrin")]
		Feat_Sorcerer_Eladrin = 1487,
		[Description("Feat_Rogue_Eladrin")]
		Feat_Rogue_Eladrin = 1488,
		[Description("Feat_Sorcerer_EladrinIconic")]
		Feat_Sorcerer_EladrinIconic = 1489,
		[Description("Skill_Cleric_EladrinIconic")]
		Skill_Cleric_EladrinIconic = 1490,
		[Description("Ability_Sorcerer_EladrinIconic")]
		Ability_Sorcerer_EladrinIconic = 1491,
		[Description("Ability_Bard_EladrinIconic")]
		Ability_Bard_EladrinIconic = 1492,
		[Description("Spell_FavoredSoul_Eladrin")]
		Spell_FavoredSoul_Eladrin = 1493,
		[Description("Feat_Ranger_Eladrin")]
		Feat_Ranger_Eladrin = 1494,
		/// <summary>
		/// Ability_Monk_Eladrin = 1495 is a Monk entry more than a thousand values past the
		/// original Monk run (217–240). This confirms that class membership is recorded only in the
		/// name.
		/// </summary>
		[Description("Ability_Monk_Eladrin")]
		Ability_Monk_Eladrin = 1495,
		[Description("Ability_Barbarian_Eladrin")]
		Ability_Barbarian_Eladrin = 1496,
		[Description("Spell_Artificer_EladrinIconic")]
		Spell_Artificer_EladrinIconic = 1497,
		[Description("Spell_Monk_EladrinIconic")]
		Spell_Monk_EladrinIconic = 1498,
		[Description("Feat_Artificer_EladrinIconic")]
		Feat_Artificer_EladrinIconic = 1499,
		[Description("Feat_Wizard_EladrinIconic")]
		Feat_Wizard_EladrinIconic = 1500,
		[Description("Skill_Fighter_EladrinIconic")]
		Skill_Fighter_EladrinIconic = 1501,
		[Description("Spell_Alchemist_Eladrin")]
		Spell_Alchemist_Eladrin = 1502,
		[Description("Spell_Artificer_Eladrin")]
		Spell_Artificer_Eladrin = 1503,
		[Description("Spell_Rogue_Eladrin")]
		Spell_Rogue_Eladrin = 1504,
		[Description("Spell_Ranger_Eladrin")]
		Spell_Ranger_Eladrin = 1505,
		[Description("Feat_Druid_Eladrin")]
		Feat_Druid_Eladrin = 1506,
		[Description("Spell_Rogue_EladrinIconic")]
		Spell_Rogue_EladrinIconic = 1507,
		[Description("Skill_Alchemist_EladrinIconic")]
		Skill_Alchemist_EladrinIconic = 1508,
		[Description("Skill_Monk_Eladrin")]
		Skill_Monk_Eladrin = 1509,
		[Description("Ability_Rogue_Eladrin")]
		Ability_Rogue_Eladrin = 1510,
		[Description("Spell_Cleric_EladrinIconic")]
		Spell_Cleric_EladrinIconic = 1511,
		[Description("Skill_Artificer_EladrinIconic")]
		Skill_Artificer_EladrinIconic = 1512,
		[Description("Ability_Warlock_EladrinIconic")]
		Ability_Warlock_EladrinIconic = 1513,
		[Description("Ability_Paladin_EladrinIconic")]
		Ability_Paladin_EladrinIconic = 1514,
		[Description("Feat_Warlock_Eladrin")]
		Feat_Warlock_Eladrin = 1515,
		[Description("Feat_Bard_Eladrin")]
		Feat_Bard_Eladrin = 1516,
		[Description("Spell_Alchemist_EladrinIconic")]
		Spell_Alchemist_EladrinIconic = 1517,
		[Description("Spell_Barbarian_EladrinIconic")]
		Spell_Barbarian_EladrinIconic = 1518,
		[Description("Skill_Wizard_EladrinIconic")]
		Skill_Wizard_EladrinIconic = 1519,
		[Description("Spell_Sorcerer_Eladrin")]
		Spell_Sorcerer_Eladrin = 1520,
		[Description("Spell_Druid_EladrinIconic")]
		Spell_Druid_EladrinIconic = 1521,
		[Description("Feat_Alchemist_EladrinIconic")]
		Feat_Alchemist_EladrinIconic = 1522,
		[Description("Spell_Druid_Eladrin")]
		Spell_Druid_Eladrin = 1523,
		[Description("Skill_Alchemist_Eladrin")]
		Skill_Alchemist_Eladrin = 1524,
		[Description("Skill_Barbarian_Eladrin")]
		Skill_Barbarian_Eladrin = 1525,
		[Description("Ability_Cleric_EladrinIconic")]
		Ability_Cleric_EladrinIconic = 1526,
		[Description("Feat_FavoredSoul_Eladrin")]
		Feat_FavoredSoul_Eladrin = 1527,
		[Description("Skill_Bard_Eladrin")]
		Skill_Bard_Eladrin = 1528,
		[Description("Spell_FavoredSoul_EladrinIconic")]
		Spell_FavoredSoul_EladrinIconic = 1529,
		[Description("Feat_FavoredSoul_EladrinIconic")]
		Feat_FavoredSoul_EladrinIconic = 1530,
		[Description("Skill_Barbarian_EladrinIconic")]
		Skill_Barbarian_EladrinIconic = 1531,
		[Description("Skill_Cleric_Eladrin")]
		Skill_Cleric_Eladrin = 1532,
		[Description("Spell_Wizard_EladrinIconic")]
		Spell_Wizard_EladrinIconic = 1533,
		[Description("Skill_Rogue_EladrinIconic")]
		Skill_Rogue_EladrinIconic = 1534,
		[Description("Ability_Barbarian_EladrinIconic")]
		Ability_Barbarian_EladrinIconic = 1535,
		[Description("Spell_Monk_Eladrin")]
		Spell_Monk_Eladrin = 1536,
		[Description("Spell_Barbarian_Eladrin")]
		Spell_Barbarian_Eladrin = 1537,
		[Description("Skill_Paladin_Eladrin")]
		Skill_Paladin_Eladrin = 1538,
		[Description("Ability_Wizard_Eladrin")]
		Ability_Wizard_Eladrin = 1539,
		[Description("Feat_Monk_EladrinIconic")]
		Feat_Monk_EladrinIconic = 1540,
		[Description("Feat_Paladin_EladrinIconic")]
		Feat_Paladin_EladrinIconic = 1541,
		[Description("Feat_Fighter_EladrinIconic")]
		Feat_Fighter_EladrinIconic = 1542,
		[Description("Spell_Cleric_Eladrin")]
		Spell_Cleric_Eladrin = 1543,
		[Description("Feat_Alchemist_Eladrin")]
		Feat_Alchemist_Eladrin = 1544,
		[Description("Feat_Cleric_Eladrin")]
		Feat_Cleric_Eladrin = 1545,
		[Description("Skill_Sorcerer_Eladrin")]
		Skill_Sorcerer_Eladrin = 1546,
		[Description("Ability_FavoredSoul_EladrinIconic")]
		Ability_FavoredSoul_EladrinIconic = 1547,
		[Description("Spell_Wizard_Eladrin")]
		Spell_Wizard_Eladrin = 1548,
		[Description("Feat_Wizard_Eladrin")]
		Feat_Wizard_Eladrin = 1549,
		[Description("Spell_Fighter_Eladrin")]
		Spell_Fighter_Eladrin = 1550,
		[Description("Feat_Monk_Eladrin")]
		Feat_Monk_Eladrin = 1551,
		[Description("Ability_Cleric_Eladrin")]
		Ability_Cleric_Eladrin = 1552,
		[Description("Spell_Bard_EladrinIconic")]
		Spell_Bard_EladrinIconic = 1553,
		[Description("Feat_Bard_EladrinIconic")]
		Feat_Bard_EladrinIconic = 1554,
		[Description("Ability_Druid_EladrinIconic")]
		Ability_Druid_EladrinIconic = 1555,
		[Description("Ability_Sorcerer_Eladrin")]
		Ability_Sorcerer_Eladrin = 1556,
		[Description("Spell_Ranger_EladrinIconic")]
		Spell_Ranger_EladrinIconic = 1557,
		[Description("Feat_Warlock_EladrinIconic")]
		Feat_Warlock_EladrinIconic = 1558,
		[Description("Ability_Monk_EladrinIconic")]
		Ability_Monk_EladrinIconic = 1559,
		[Description("Skill_Fighter_Eladrin")]
		Skill_Fighter_Eladrin = 1560,
		/// <summary>
		/// Values 1561 through 1680 add Dhampir and DhampirIconic for the fifteen classes, 120
		/// names. The layout is the same as the three previous runs.
		/// </summary>
		[Description("Skill_Cleric_DhampirIconic")]
		Skill_Cleric_DhampirIconic = 1561,
		[Description("Ability_Alchemist_DhampirIconic")]
		Ability_Alchemist_DhampirIconic = 1562,
		[Description("Spell_FavoredSoul_Dhampir")]
		Spell_FavoredSoul_Dhampir = 1563,
		[Description("Ability_Monk_Dhampir")]
		Ability_Monk_Dhampir = 1564,
		[Description("Ability_Sorcerer_Dhampir")]
		Ability_Sorcerer_Dhampir = 1565,
		[Description("Spell_Rogue_DhampirIconic")]
		Spell_Rogue_DhampirIconic = 1566,
		[Description("Feat_Sorcerer_DhampirIconic")]
		Feat_Sorcerer_DhampirIconic = 1567,
		[Description("Feat_Ranger_Dhampir")]
		Feat_Ranger_Dhampir = 1568,
		[Description("Ability_FavoredSoul_Dhampir")]
		Ability_FavoredSoul_Dhampir = 1569,
		[Description("Skill_Paladin_DhampirIconic")]
		Skill_Paladin_DhampirIconic = 1570,
		[Description("Ability_Alchemist_Dhampir")]
		Ability_Alchemist_Dhampir = 1571,
		[Description("Feat_Ranger_DhampirIconic")]
		Feat_Ranger_DhampirIconic = 1572,
		[Description("Feat_Bard_DhampirIconic")]
		Feat_Bard_DhampirIconic = 1573,
		[Description("Spell_Alchemist_Dhampir")]
		Spell_Alchemist_Dhampir = 1574,
		[Description("Feat_FavoredSoul_Dhampir")]
		Feat_FavoredSoul_Dhampir = 1575,
		[Description("Feat_Fighter_Dhampir")]
		Feat_Fighter_Dhampir = 1576,
		[Description("Feat_Cleric_Dhampir")]
		Feat_Cleric_Dhampir = 1577,
		[Description("Spell_Alchemist_DhampirIconic")]
		Spell_Alchemist_DhampirIconic = 1578,
		[Description("Feat_Barbarian_DhampirIconic")]
		Feat_Barbarian_DhampirIconic = 1579,
		[Description("Skill_Fighter_DhampirIconic")]
		Skill_Fighter_DhampirIconic = 1580,
		[Description("Ability_Warlock_DhampirIconic")]
		Ability_Warlock_DhampirIconic = 1581,
		[Description("Ability_Artificer_DhampirIconic")]
		Ability_Artificer_DhampirIconic = 1582,
		[Description("Ability_Rogue_DhampirIconic")]
		Ability_Rogue_DhampirIconic = 1583,
		[Description("Spell_Artificer_Dhampir")]
		Spell_Artificer_Dhampir = 1584,
		[Description("Skill_Fighter_Dhampir")]
		Skill_Fighter_Dhampir = 1585,
		[Description("Spell_Wizard_DhampirIconic")]
		Spell_Wizard_DhampirIconic = 1586,
		[Description("Spell_Sorcerer_DhampirIconic")]
		Spell_Sorcerer_DhampirIconic = 1587,
		[Description("Feat_Warlock_DhampirIconic")]
		Feat_Warlock_DhampirIconic = 1588,
		[Description("Feat_Monk_DhampirIconic")]
		Feat_Monk_DhampirIconic = 1589,
		[Description("Spell_Bard_Dhampir")]
		Spell_Bard_Dhampir = 1590,
		[Description("Feat_Monk_Dhampir")]
		Feat_Monk_Dhampir = 1591,
		[Description("Ability_Paladin_Dhampir")]
		Ability_Paladin_Dhampir = 1592,
		[Description("Spell_Fighter_DhampirIconic")]
		Spell_Fighter_DhampirIconic = 1593,
		[Description("Spell_Wizard_Dhampir")]
		Spell_Wizard_Dhampir = 1594,
		[Description("Spell_Rogue_Dhampir")]
		Spell_Rogue_Dhampir = 1595,
		[Description("Skill_Monk_Dhampir")]
		Skill_Monk_Dhampir = 1596,
		[Description("Skill_Paladin_Dhampir")]
		Skill_Paladin_Dhampir = 1597,
		[Description("Skill_Alchemist_DhampirIconic")]
		Skill_Alchemist_DhampirIconic = 1598,
		[Description("Skill_FavoredSoul_DhampirIconic")]
		Skill_FavoredSoul_DhampirIconic = 1599,
		[Description("Skill_Sorcerer_DhampirIconic")]
		Skill_Sorcerer_DhampirIconic = 1600,
		[Description("Spell_Barbarian_Dhampir")]
		Spell_Barbarian_Dhampir = 1601,
		[Description("Skill_Artificer_Dhampir")]
		Skill_Artificer_Dhampir = 1602,
		[Description("Spell_Paladin_DhampirIconic")]
		Spell_Paladin_DhampirIconic = 1603,
		[Description("Skill_Wizard_DhampirIconic")]
		Skill_Wizard_DhampirIconic = 1604,
		[Description("Skill_Rogue_DhampirIconic")]
		Skill_Rogue_DhampirIconic = 1605,
		[Description("Spell_Paladin_Dhampir")]
		Spell_Paladin_Dhampir = 1606,
		[Description("Feat_Artificer_Dhampir")]
		Feat_Artificer_Dhampir = 1607,
		[Description("Skill_Druid_Dhampir")]
		Skill_Druid_Dhampir = 1608,
		[Description("Skill_Ranger_DhampirIconic")]
		Skill_Ranger_DhampirIconic = 1609,
		[Description("Skill_Sorcerer_Dhampir")]
		Skill_Sorcerer_Dhampir = 1610,
		[Description("Ability_Warlock_Dhampir")]
		Ability_Warlock_Dhampir = 1611,
		[Description("Ability_Barbarian_DhampirIconic")]
		Ability_Barbarian_DhampirIconic = 1612,
		[Description("Skill_Barbarian_Dhampir")]
		Skill_Barbarian_Dhampir = 1613,
		[Description("Feat_Druid_DhampirIconic")]
		Feat_Druid_DhampirIconic = 1614,
		[Description("Feat_FavoredSoul_DhampirIconic")]
		Feat_FavoredSoul_DhampirIconic = 1615,
		[Description("Ability_FavoredSoul_DhampirIconic")]
		Ability_FavoredSoul_DhampirIconic = 1616,
		[Description("Feat_Wizard_Dhampir")]
		Feat_Wizard_Dhampir = 1617,
		[Description("Feat_Barbarian_Dhampir")]
		Feat_Barbarian_Dhampir = 1618,
		[Description("Ability_Artificer_Dhampir")]
		Ability_Artificer_Dhampir = 1619,
		/// <summary>
		/// Spell_Druid_DhampirIconic = 1620 lies mid-run. Only the name distinguishes it from
		/// Spell_Druid_Dhampir at 1631.
		/// </summary>
		[Description("Spell_Druid_DhampirIconic")]
		Spell_Druid_DhampirIconic = 1620,
		[Description("Spell_Cleric_DhampirIconic")]
		Spell_Cleric_DhampirIconic = 1621,
		[Description("Skill_Warlock_DhampirIconic")]
		Skill_Warlock_DhampirIconic = 1622,
		[Description("Spell_Cleric_Dhampir")]
		Spell_Cleric_Dhampir = 1623,
		[Description("Ability_Druid_Dhampir")]
		Ability_Druid_Dhampir = 1624,
		[Description("Feat_Paladin_DhampirIconic")]
		Feat_Paladin_DhampirIconic = 1625,
		[Description("Skill_Barbarian_DhampirIconic")]
		Skill_Barbarian_DhampirIconic = 1626,
		[Description("Ability_Fighter_DhampirIconic")]
		Ability_Fighter_DhampirIconic = 1627,
		[Description("Ability_Fighter_Dhampir")]
		Ability_Fighter_Dhampir = 1628,
		[Description("Spell_Warlock_DhampirIconic")]
		Spell_Warlock_DhampirIconic = 1629,
		[Description("Ability_Wizard_DhampirIconic")]
		Ability_Wizard_DhampirIconic = 1630,
		[Description("Spell_Druid_Dhampir")]
		Spell_Druid_Dhampir = 1631,
		[Description("Spell_Monk_Dhampir")]
		Spell_Monk_Dhampir = 1632,
		[Description("Spell_Sorcerer_Dhampir")]
		Spell_Sorcerer_Dhampir = 1633,
		[Description("Spell_Fighter_Dhampir")]
		Spell_Fighter_Dhampir = 1634,
		[Description("Feat_Warlock_Dhampir")]
		Feat_Warlock_Dhampir = 1635,
		[Description("Feat_Sorcerer_Dhampir")]
		Feat_Sorcerer_Dhampir = 1636,
		[Description("Skill_Warlock_Dhampir")]
		Skill_Warlock_Dhampir = 1637,
		[Description("Ability_Monk_DhampirIconic")]
		Ability_Monk_DhampirIconic = 1638,
		[Description("Feat_Alchemist_Dhampir")]
		Feat_Alchemist_Dhampir = 1639,
		[Description("Feat_Rogue_Dhampir")]
		Feat_Rogue_Dhampir = 1640,
		[Description("Skill_Ranger_Dhampir")]
		Skill_Ranger_Dhampir = 1641,
		[Description("Ability_Barbarian_Dhampir")]
		Ability_Barbarian_Dhampir = 1642,
		[Description("Spell_Barbarian_DhampirIconic")]
		Spell_Barbarian_DhampirIconic = 1643,
		[Description("Skill_Monk_DhampirIconic")]
		Skill_Monk_DhampirIconic = 1644,
		[Description("Ability_Bard_DhampirIconic")]
		Ability_Bard_DhampirIconic = 1645,
		[Description("Skill_FavoredSoul_Dhampir")]
		Skill_FavoredSoul_Dhampir = 1646,
		[Description("Skill_Wizard_Dhampir")]
		Skill_Wizard_Dhampir = 1647,
		[Description("Skill_Cleric_Dhampir")]
		Skill_Cleric_Dhampir = 1648,
		[Description("Ability_Ranger_Dhampir")]
		Ability_Ranger_Dhampir = 1649,
		[Description("Ability_Cleric_Dhampir")]
		Ability_Cleric_Dhampir = 1650,
		[Description("Spell_Ranger_DhampirIconic")]
		Spell_Ranger_DhampirIconic = 1651,
		[Description("Feat_Alchemist_DhampirIconic")]
		Feat_Alchemist_DhampirIconic = 1652,
		[Description("Feat_Cleric_DhampirIconic")]
		Feat_Cleric_DhampirIconic = 1653,
		[Description("Skill_Artificer_DhampirIconic")]
		Skill_Artificer_DhampirIconic = 1654,
		[Description("Skill_Bard_DhampirIconic")]
		Skill_Bard_DhampirIconic = 1655,
		[Description("Ability_Cleric_DhampirIconic")]
		Ability_Cleric_DhampirIconic = 1656,
		[Description("Ability_Wizard_Dhampir")]
		Ability_Wizard_Dhampir = 1657,
		[Description("Ability_Rogue_Dhampir")]
		Ability_Rogue_Dhampir = 1658,
		[Description("Ability_Bard_Dhampir")]
		Ability_Bard_Dhampir = 1659,
		[Description("Feat_Artificer_DhampirIconic")]
		Feat_Artificer_DhampirIconic = 1660,
		[Description("Skill_Rogue_Dhampir")]
		Skill_Rogue_Dhampir = 1661,
		[Description("Skill_Bard_Dhampir")]
		Skill_Bard_Dhampir = 1662,
		[Description("Spell_Artificer_DhampirIconic")]
		Spell_Artificer_DhampirIconic = 1663,
		[Description("Spell_Bard_DhampirIconic")]
		Spell_Bard_DhampirIconic = 1664,
		[Description("Ability_Sorcerer_DhampirIconic")]
		Ability_Sorcerer_DhampirIconic = 1665,
		[Description("Feat_Paladin_Dhampir")]
		Feat_Paladin_Dhampir = 1666,
		[Description("Spell_Monk_DhampirIconic")]
		Spell_Monk_DhampirIconic = 1667,
		[Description("Feat_Fighter_DhampirIconic")]
		Feat_Fighter_DhampirIconic = 1668,
		[Description("Spell_FavoredSoul_DhampirIconic")]
		Spell_FavoredSoul_DhampirIconic = 1669,
		[Description("Feat_Wizard_DhampirIconic")]
		Feat_Wizard_DhampirIconic = 1670,
		[Description("Feat_Rogue_DhampirIconic")]
		Feat_Rogue_DhampirIconic = 1671,
		[Description("Skill_Druid_DhampirIconic")]
		Skill_Druid_DhampirIconic = 1672,
		[Description("Ability_Druid_DhampirIconic")]
		Ability_Druid_DhampirIconic = 1673,
		[Description("Ability_Ranger_DhampirIconic")]
		Ability_Ranger_DhampirIconic = 1674,
		[Description("Ability_Paladin_DhampirIconic")]
		Ability_Paladin_DhampirIconic = 1675,
		[Description("Spell_Warlock_Dhampir")]
		Spell_Warlock_Dhampir = 1676,
		[Description("Spell_Ranger_Dhampir")]
		Spell_Ranger_Dhampir = 1677,
		[Description("Feat_Druid_Dhampir")]
		Feat_Druid_Dhampir = 1678,
		[Description("Feat_Bard_Dhampir")]
		Feat_Bard_Dhampir = 1679,
		/// <summary>
		/// Skill_Alchemist_Dhampir = 1680 is the highest value before the gap. No member is defined
		/// for 1681 through 1800, so any of those numbers cast to this enum has no name and no
		/// Description. Enum.ToString prints the number instead, for example "1750".
		/// </summary>
		[Description("Skill_Alchemist_Dhampir")]
		Skill_Alchemist_Dhampir = 1680,
		/// <summary>
		/// Values 1801 through 1860 use Default as the third segment for the fifteen classes,
		/// giving 15 × 4 = 60 names. Default sits where a race suffix sits in other names, so
		/// splitting "Skill_Druid_Default" gives "Skill", "Druid", "Default". Code that treats the
		/// third part as a race must handle this value separately.
		/// </summary>
		[Description("Skill_Druid_Default")]
		Skill_Druid_Default = 1801,
		[Description("Feat_FavoredSoul_Default")]
		Feat_FavoredSoul_Default = 1802,
		[Description("Ability_Bard_Default")]
		Ability_Bard_Default = 1803,
		[Description("Spell_Monk_Default")]
		Spell_Monk_Default = 1804,
		[Description("Spell_Ranger_Default")]
		Spell_Ranger_Default = 1805,
		[Description("Skill_FavoredSoul_Default")]
		Skill_FavoredSoul_Default = 1806,
		[Description("Ability_Wizard_Default")]
		Ability_Wizard_Default = 1807,
		[Description("Ability_Fighter_Default")]
		Ability_Fighter_Default = 1808,
		[Description("Spell_Cleric_Default")]
		Spell_Cleric_Default = 1809,
		[Description("Skill_Bard_Default")]
		Skill_Bard_Default = 1810,
		[Description("Feat_Druid_Default")]
		Feat_Druid_Default = 1811,
		[Description("Skill_Artificer_Default")]
		Skill_Artificer_Default = 1812,
		[Description("Ability_Artificer_Default")]
		Ability_Artificer_Default = 1813,
		[Description("Ability_Paladin_Default")]
		Ability_Paladin_Default = 1814,
		/// <summary>
		/// Feat_Alchemist_Default = 1815 shows that the Default run follows the same mixed ordering
		/// of category and class as the earlier runs.
		/// </summary>
		[Description("Feat_Alchemist_Default")]
		Feat_Alchemist_Default = 1815,
		[Description("Feat_Warlock_Default")]
		Feat_Warlock_Default = 1816,
		[Description("Feat_Sorcerer_Default")]
		Feat_Sorcerer_Default = 1817,
		[Description("Skill_Sorcerer_Default")]
		Skill_Sorcerer_Default = 1818,
		[Description("Skill_Fighter_Default")]
		Skill_Fighter_Default = 1819,
		[Description("Ability_Druid_Default")]
		Ability_Druid_Default = 1820,
		[Description("Spell_Wizard_Default")]
		Spell_Wizard_Default = 1821,
		[Description("Feat_Artificer_Default")]
		Feat_Artificer_Default = 1822,
		[Description("Skill_Warlock_Default")]
		Skill_Warlock_Default = 1823,
		[Description("Spell_Sorcerer_Default")]
		Spell_Sorcerer_Default = 1824,
		[Description("Ability_Alchemist_Default")]
		Ability_Alchemist_Default = 1825,
		[Description("Ability_Warlock_Default")]
		Ability_Warlock_Default = 1826,
		[Description("Ability_Barbarian_Default")]
		Ability_Barbarian_Default = 1827,
		[Description("Spell_Alchemist_Default")]
		Spell_Alchemist_Default = 1828,
		[Description("Spell_Artificer_Default")]
		Spell_Artificer_Default = 1829,
		[Description("Feat_Fighter_Default")]
		Feat_Fighter_Default = 1830,
		[Description("Skill_Cleric_Default")]
		Skill_Cleric_Default = 1831,
		[Description("Skill_Barbarian_Default")]
		Skill_Barbarian_Default = 1832,
		[Description("Ability_Sorcerer_Default")]
		Ability_Sorcerer_Default = 1833,
		[Description("Feat_Rogue_Default")]
		Feat_Rogue_Default = 1834,
		[Description("Spell_FavoredSoul_Default")]
		Spell_FavoredSoul_Default = 1835,
		[Description("Spell_Rogue_Default")]
		Spell_Rogue_Default = 1836,
		[Description("Spell_Barbarian_Default")]
		Spell_Barbarian_Default = 1837,
		[Description("Feat_Wizard_Default")]
		Feat_Wizard_Default = 1838,
		[Description("Skill_Alchemist_Default")]
		Skill_Alchemist_Default = 1839,
		/// <summary>
		/// Skill_Monk_Default = 1840 is one of the four Monk entries in this run. The others are
		/// Spell_Monk_Default (1804), Feat_Monk_Default (1852) and Ability_Monk_Default (1857).
		/// </summary>
		[Description("Skill_Monk_Default")]
		Skill_Monk_Default = 1840,
		[Description("Spell_Warlock_Default")]
		Spell_Warlock_Default = 1841,
		[Description("Spell_Druid_Default")]
		Spell_Druid_Default = 1842,
		[Description("Spell_Bard_Default")]
		Spell_Bard_Default = 1843,
		[Description("Feat_Paladin_Default")]
		Feat_Paladin_Default = 1844,
		[Description("Feat_Cleric_Default")]
		Feat_Cleric_Default = 1845,
		[Description("Skill_Wizard_Default")]
		Skill_Wizard_Default = 1846,
		[Description("Skill_Paladin_Default")]
		Skill_Paladin_Default = 1847,
		[Description("Spell_Fighter_Default")]
		Spell_Fighter_Default = 1848,
		[Description("Ability_Ranger_Default")]
		Ability_Ranger_Default = 1849,
		[Description("Spell_Paladin_Default")]
		Spell_Paladin_Default = 1850,
		[Description("Ability_Rogue_Default")]
		Ability_Rogue_Default = 1851,
		[Description("Feat_Monk_Default")]
		Feat_Monk_Default = 1852,
		[Description("Feat_Bard_Default")]
		Feat_Bard_Default = 1853,
		[Description("Ability_FavoredSoul_Default")]
		Ability_FavoredSoul_Default = 1854,
		[Description("Feat_Ranger_Default")]
		Feat_Ranger_Default = 1855,
		[Description("Feat_Barbarian_Default")]
		Feat_Barbarian_Default = 1856,
		[Description("Ability_Monk_Default")]
		Ability_Monk_Default = 1857,
		[Description("Ability_Cleric_Default")]
		Ability_Cleric_Default = 1858,
		[Description("Skill_Rogue_Default")]
		Skill_Rogue_Default = 1859,
		/// <summary>
		/// Skill_Ranger_Default = 1860 is the largest defined value. Enum.GetValues orders values
		/// by unsigned magnitude, so it comes last there. A new member added without an explicit
		/// number gets the previous member's value plus one. Placed here it would become 1861;
		/// placed anywhere earlier it would repeat an existing number. C# allows duplicate values,
		/// but ToString on such a value may then return either name.
		/// </summary>
		[Description("Skill_Ranger_Default")]
		Skill_Ranger_Default = 1860,
	}
}
