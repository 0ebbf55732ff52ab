/*
 * Holds two runs in one uint enum: difficulty settings from 0 to 0xC (skipping 6) and Common
 * through Blank at 200 to 204.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202945u)]
public enum DifficultyType : uint
{
	[Description("Solo")]
	Solo = 0x0u,
	[Description("Normal")]
	Normal = 0x1u,
	[Description("Hard")]
	Hard = 0x2u,
	[Description("Elite")]
	Elite = 0x3u,
	[Description("EliteFinished")]
	EliteFinished = 0x4u,
	[Description("Epic")]
	Epic = 0x5u,
	[Description("Casual")]
	Casual = 0x7u,
	[Description("Epic_Casual")]
	Epic_Casual = 0x8u,
	[Description("Epic_Hard")]
	Epic_Hard = 0x9u,
	[Description("Epic_Elite")]
	Epic_Elite = 0xAu,
	[Description("Reaper")]
	Reaper = 0xBu,
	[Description("Epic_Reaper")]
	Epic_Reaper = 0xCu,
	/// <summary>
	/// Common starts the second run at 0xC8, which is 200 decimal; Blank at 0xCC is 204.
	/// </summary>
	[Description("Common")]
	Common = 0xC8u,
	[Description("Uncommon")]
	Uncommon = 0xC9u,
	[Description("Rare")]
	Rare = 0xCAu,
	[Description("Named")]
	Named = 0xCBu,
	[Description("Blank")]
	Blank = 0xCCu,
	/// <summary>
	/// Invalid is uint.MaxValue; an unchecked cast to int reads it as -1.
	/// </summary>
	[Description("Invalid")]
	Invalid = 0xFFFFFFFFu,
}
