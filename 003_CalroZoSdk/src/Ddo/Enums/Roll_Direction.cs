/*
 * Names roll directions as codes 0–4, with Undef at 0 so a default value reads as Undef.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202838)]
public enum Roll_Direction : uint {
	[Description("Undef")]
	Undef = 0,
	[Description("RollRight")]
	RollRight = 1,
	[Description("RollForward")]
	RollForward = 2,
	[Description("RollBack")]
	RollBack = 3,
	[Description("RollLeft")]
	RollLeft = 4
}
