/*
 * Four uint archetypes numbered 0 to 3 with no gaps, Undef at 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000241u)]
public enum KeyMappingArchetype : uint
{
	[Description("Undef")]
	Undef = 0u,
	[Description("Launch")]
	Launch = 1u,
	[Description("FPS")]
	FPS = 2u,
	[Description("Relaunch")]
	Relaunch = 3u
}
