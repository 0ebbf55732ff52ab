/*
 * Lists damage kinds as uint values. Each member has a Description equal to its own name, and the
 * type carries a fixed EnumSource number. Renaming a member without changing its Description makes
 * ToString and the description text differ. Values run from 0x0 to 0x28 without 0x23, so casting
 * 0x23 yields a value that Enum.IsDefined rejects.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202582u)]
public enum DamageType : uint
{
	/// <summary>
	/// Undef is 0, so default(DamageType) and any unassigned field read as Undef.
	/// </summary>
	[Description("Undef")]
	Undef = 0x0u,
	[Description("Slash")]
	Slash = 0x1u,
	[Description("Pierce")]
	Pierce = 0x2u,
	[Description("Bludgeon")]
	Bludgeon = 0x3u,
	[Description("Acid")]
	Acid = 0x4u,
	[Description("Sonic")]
	Sonic = 0x5u,
	[Description("Fire")]
	Fire = 0x6u,
	[Description("Electric")]
	Electric = 0x7u,
	[Description("Cold")]
	Cold = 0x8u,
	[Description("Good")]
	Good = 0x9u,
	[Description("Evil")]
	Evil = 0xAu,
	[Description("Lawful")]
	Lawful = 0xBu,
	[Description("Chaotic")]
	Chaotic = 0xCu,
	/// <summary>
	/// This Silver belongs to a different type from DailyRewardTableType.Silver, and its value is
	/// 0xD rather than 0x10000003.
	/// </summary>
	[Description("Silver")]
	Silver = 0xDu,
	[Description("Adamantine")]
	Adamantine = 0xEu,
	[Description("Mithril")]
	Mithril = 0xFu,
	[Description("ColdIron")]
	ColdIron = 0x10u,
	[Description("Poison")]
	Poison = 0x11u,
	[Description("Epic")]
	Epic = 0x12u,
	[Description("Magic")]
	Magic = 0x13u,
	[Description("Force")]
	Force = 0x14u,
	[Description("Suffocation")]
	Suffocation = 0x15u,
	[Description("Light")]
	Light = 0x16u,
	[Description("Positive")]
	Positive = 0x17u,
	[Description("Negative")]
	Negative = 0x18u,
	[Description("Repair")]
	Repair = 0x19u,
	[Description("Bane")]
	Bane = 0x1Au,
	[Description("Strength")]
	Strength = 0x1Bu,
	[Description("Constitution")]
	Constitution = 0x1Cu,
	[Description("Dexterity")]
	Dexterity = 0x1Du,
	[Description("Intelligence")]
	Intelligence = 0x1Eu,
	[Description("Wisdom")]
	Wisdom = 0x1Fu,
	[Description("Charisma")]
	Charisma = 0x20u,
	[Description("SpellPoint")]
	SpellPoint = 0x21u,
	[Description("PositiveSpellPoint")]
	PositiveSpellPoint = 0x22u,
	/// <summary>
	/// Numbering skips 0x23 here: PositiveSpellPoint is 0x22 and Byeshk is 0x24, so 40 members
	/// cover 41 possible codes.
	/// </summary>
	[Description("Byeshk")]
	Byeshk = 0x24u,
	[Description("Ki")]
	Ki = 0x25u,
	[Description("PositiveKi")]
	PositiveKi = 0x26u,
	[Description("Crystal")]
	Crystal = 0x27u,
	[Description("Rust")]
	Rust = 0x28u,
}
