/*
 * Enumerates conditions named with Monster_ or Target_ prefixes, as contiguous uint values from 0
 * through 0xF.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203400u)]
public enum DeagroType : uint
{
	/// <summary>
	/// Invalid is 0 and therefore the value of any unassigned DeagroType.
	/// </summary>
	[Description("Invalid")]
	Invalid = 0x0u,
	[Description("Monster_Blind")]
	Monster_Blind = 0x1u,
	[Description("Target_Invulerable")]
	Target_Invulerable = 0x2u,
	[Description("Target_Teleported")]
	Target_Teleported = 0x3u,
	[Description("Target_Became_NPC")]
	Target_Became_NPC = 0x4u,
	[Description("Target_Stealthed")]
	Target_Stealthed = 0x5u,
	[Description("Target_Dead")]
	Target_Dead = 0x6u,
	[Description("Target_to_Far")]
	Target_to_Far = 0x7u,
	[Description("Target_Charmed")]
	Target_Charmed = 0x8u,
	[Description("Target_No_LOS")]
	Target_No_LOS = 0x9u,
	/// <summary>
	/// The prefixes are not grouped by value: Monster_ entries are 1 and 0xA to 0xC, and Target_
	/// entries are 2 to 9 and 0xD to 0xF. A single range test cannot separate them.
	/// </summary>
	[Description("Monster_Dead")]
	Monster_Dead = 0xAu,
	[Description("Monster_Became_NPC")]
	Monster_Became_NPC = 0xBu,
	[Description("Monster_Charmed")]
	Monster_Charmed = 0xCu,
	[Description("Target_NPC_LeftMonitorFoe")]
	Target_NPC_LeftMonitorFoe = 0xDu,
	[Description("Target_Is_Critter")]
	Target_Is_Critter = 0xEu,
	[Description("Target_Is_Mounted")]
	Target_Is_Mounted = 0xFu,
}
