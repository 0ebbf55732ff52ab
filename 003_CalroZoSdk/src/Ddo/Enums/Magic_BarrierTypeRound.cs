/*
 * Uint round barrier kinds numbered 0 to 9 without gaps. Names overlap MagicBarrierType but values
 * differ: Fire is 3 here and 1 there.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230002A6u)]
public enum Magic_BarrierTypeRound : uint
{
	[Description("Invalid")]
	Invalid = 0u,
	[Description("SilverFlame")]
	SilverFlame = 1u,
	[Description("DrowMagical")]
	DrowMagical = 2u,
	[Description("Fire")]
	Fire = 3u,
	[Description("Water")]
	Water = 4u,
	[Description("Generic")]
	Generic = 5u,
	[Description("Lightning")]
	Lightning = 6u,
	[Description("Acid")]
	Acid = 7u,
	[Description("Magic")]
	Magic = 8u,
	[Description("Evil")]
	Evil = 9u
}
