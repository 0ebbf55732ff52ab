/*
 * Three uint hints: Undef at 0, then PotionHP at 1 and PotionSP at 2.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000243u)]
public enum InvetoryTypeHint : uint
{
	[Description("Undef")]
	Undef = 0u,
	[Description("PotionHP")]
	PotionHP = 1u,
	[Description("PotionSP")]
	PotionSP = 2u
}
