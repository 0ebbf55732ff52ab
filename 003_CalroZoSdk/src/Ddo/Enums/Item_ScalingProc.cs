/*
 * Uint codes 0 to 7 without gaps: Undef at 0, then seven procs from Meteor (1) to Kinetic (7),
 * each with a matching Description.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230002E9u)]
public enum Item_ScalingProc : uint
{
	[Description("Undef")]
	Undef = 0u,
	[Description("Meteor")]
	Meteor = 1u,
	[Description("Righteous")]
	Righteous = 2u,
	[Description("Glacial")]
	Glacial = 3u,
	[Description("Inferno")]
	Inferno = 4u,
	[Description("Tempest")]
	Tempest = 5u,
	[Description("Erosive")]
	Erosive = 6u,
	[Description("Kinetic")]
	Kinetic = 7u
}
