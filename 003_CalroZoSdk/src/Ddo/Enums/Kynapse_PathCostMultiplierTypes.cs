/*
 * Nine uint path cost categories numbered contiguously from 0x11 (17) to 0x19 (25). No member is
 * 0, so default(Kynapse_PathCostMultiplierTypes) has no name and ToString returns "0".
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230001E1u)]
public enum Kynapse_PathCostMultiplierTypes : uint
{
	[Description("Concealment")]
	Concealment = 0x11u,
	[Description("Fire")]
	Fire = 0x12u,
	[Description("Poison")]
	Poison = 0x13u,
	[Description("MindAffecting")]
	MindAffecting = 0x14u,
	[Description("Slippery")]
	Slippery = 0x15u,
	[Description("Movement")]
	Movement = 0x16u,
	[Description("Acid")]
	Acid = 0x17u,
	[Description("BladeBarrier")]
	BladeBarrier = 0x18u,
	[Description("Blindness")]
	Blindness = 0x19u
}
