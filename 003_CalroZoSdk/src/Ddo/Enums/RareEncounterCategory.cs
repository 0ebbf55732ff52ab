/*
 * Names rare-encounter categories as uint values 0 to 7, with Invalid at 0 as the default; each
 * Description repeats its member name, underscores included.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource( 587203074 )]
public enum RareEncounterCategory : uint
{
	[ Description( "Invalid" ) ]
	Invalid = 0u,
	[ Description( "Acheivement" ) ]
	Acheivement = 1u,
	[ Description( "Shroud_Gauntlet" ) ]
	Shroud_Gauntlet = 2u,
	[ Description( "Shroud_Pacman" ) ]
	Shroud_Pacman = 3u,
	[ Description( "Shroud_Frogger" ) ]
	Shroud_Frogger = 4u,
	[ Description( "Shroud_Whirlpool" ) ]
	Shroud_Whirlpool = 5u,
	[ Description( "Shroud_Death" ) ]
	Shroud_Death = 6u,
	[ Description( "Shroud_Raid" ) ]
	Shroud_Raid = 7u
}
