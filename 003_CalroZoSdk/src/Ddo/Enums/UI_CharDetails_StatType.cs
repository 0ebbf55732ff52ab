/*
 * Declares stat display kinds as uint codes starting at 1, each with a Description that repeats
 * its member name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203368)]
public enum UI_CharDetails_StatType : uint
{
	/// <summary>
	/// No member is 0, so default(UI_CharDetails_StatType) has no name and prints as "0".
	/// </summary>
	[Description("Float")]
	Float = 1U,
	[Description("Integer")]
	Integer = 2U,
	[Description("Percentage")]
	Percentage = 3U,
	[Description("Complement")]
	Complement = 4U,
	[Description("IntPercentage")]
	IntPercentage = 5U,
	[Description("Concealment")]
	Concealment = 6U,
	[Description("Movement")]
	Movement = 7U,
	/// <summary>
	/// Code 8 is skipped, so (UI_CharDetails_StatType)8 casts without error but matches no member.
	/// </summary>
	[Description("SneakAttack")]
	SneakAttack = 9U
}
