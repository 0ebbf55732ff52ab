/*
 * Uint landblock kinds numbered 0 to 5 with no gaps: Invalid at 0, then Normal, Town, Dungeon,
 * PointOfInterest and OutdoorAdventureArea.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230000C8u)]
public enum LandblockType : uint
{
	[Description("Invalid")]
	Invalid = 0u,
	[Description("Normal")]
	Normal = 1u,
	[Description("Town")]
	Town = 2u,
	[Description("Dungeon")]
	Dungeon = 3u,
	[Description("PointOfInterest")]
	PointOfInterest = 4u,
	[Description("OutdoorAdventureArea")]
	OutdoorAdventureArea = 5u
}
