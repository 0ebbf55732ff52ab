/*
 * Uint damage kinds from Invalid (0) to Law (0x11, or 17), each with a Description equal to its
 * name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000118u)]
public enum MagicDamageType : uint
{
	[Description("Invalid")]
	Invalid = 0u,
	[Description("Fire")]
	Fire = 1u,
	[Description("Cold")]
	Cold = 2u,
	[Description("Electric")]
	Electric = 3u,
	[Description("Acid")]
	Acid = 4u,
	[Description("Sonic")]
	Sonic = 5u,
	[Description("Evil")]
	Evil = 6u,
	[Description("Holy")]
	Holy = 7u,
	[Description("Force")]
	Force = 8u,
	[Description("Generic_Buff")]
	Generic_Buff = 9u,
	[Description("Poison")]
	Poison = 0xAu,
	[Description("Level_Drain")]
	Level_Drain = 0xBu,
	/// <summary>
	/// 0xC and 0xD (12 and 13) are unused, so Action_Boost follows Level_Drain (0xB) at 0xE.
	/// </summary>
	[Description("Action_Boost")]
	Action_Boost = 0xEu,
	[Description("Good")]
	Good = 0xFu,
	[Description("Chaos")]
	Chaos = 0x10u,
	[Description("Law")]
	Law = 0x11u
}
