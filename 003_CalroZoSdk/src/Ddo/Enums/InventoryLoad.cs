/*
 * Uint load levels with Undef at 0; numeric comparisons rank Medium (1) below Light (2), then
 * Heavy (3) and Over (4).
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000005u)]
public enum InventoryLoad : uint
{
	[Description("Undef")]
	Undef = 0u,
	[Description("Medium")]
	Medium = 1u,
	[Description("Light")]
	Light = 2u,
	[Description("Heavy")]
	Heavy = 3u,
	[Description("Over")]
	Over = 4u
}
