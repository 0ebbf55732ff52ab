/*
 * Names reticle states with consecutive codes 0–14 and no gaps; Undef is 0, so a default value
 * reads as Undef, and each Description matches its member name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202918)]
public enum ReticleState : uint {
	[Description("Undef")]
	Undef = 0,
	[Description("Combat")]
	Combat = 1,
	[Description("Friendly")]
	Friendly = 2,
	[Description("Open")]
	Open = 3,
	[Description("Converse")]
	Converse = 4,
	[Description("Enter")]
	Enter = 5,
	[Description("Usage")]
	Usage = 6,
	[Description("Grab")]
	Grab = 7,
	[Description("Invalid")]
	Invalid = 8,
	[Description("OutOfRange")]
	OutOfRange = 9,
	[Description("Pull")]
	Pull = 10,
	[Description("Cursor")]
	Cursor = 11,
	[Description("Default")]
	Default = 12,
	[Description("Resurrect")]
	Resurrect = 13,
	[Description("Blank")]
	Blank = 14
}
