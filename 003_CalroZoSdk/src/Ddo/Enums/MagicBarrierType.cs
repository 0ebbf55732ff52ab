/*
 * Uint barrier kinds numbered 0 to 11 without gaps, Invalid at 0, each with a matching
 * Description.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300019Au)]
public enum MagicBarrierType : uint
{
	[Description("Invalid")]
	Invalid = 0u,
	[Description("Fire")]
	Fire = 1u,
	[Description("Magic")]
	Magic = 2u,
	/// <summary>
	/// Evil is 3 here but 9 in Magic_BarrierTypeRound, so a number cannot move between the two
	/// types by a cast.
	/// </summary>
	[Description("Evil")]
	Evil = 3u,
	[Description("Kundarak_Beam")]
	Kundarak_Beam = 4u,
	[Description("Force")]
	Force = 5u,
	[Description("Ice")]
	Ice = 6u,
	[Description("Warforge_Titan")]
	Warforge_Titan = 7u,
	[Description("Shroud")]
	Shroud = 8u,
	[Description("Drow_A")]
	Drow_A = 9u,
	[Description("Drow_B")]
	Drow_B = 10u,
	[Description("BaphometMaze")]
	BaphometMaze = 11u
}
