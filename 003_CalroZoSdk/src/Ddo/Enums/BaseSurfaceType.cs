/*
 * Names surface kinds as sparse uint values: after Invalid at 0 they run from 22 to 36 with gaps,
 * then from 85 to 98 with none.
 */
using System.Text.Json.Serialization;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202685)]
public enum BaseSurfaceType : uint {
	[Description( "Invalid" )]
	Invalid=0,
	/// <summary>
	/// A number between the named values, such as 26 or 50, casts to an enum value that has no
	/// name.
	/// </summary>
	[Description( "Stone" )]
	Stone=22,
	[Description( "Wood" )]
	Wood=23,
	[Description( "Sand" )]
	Sand=24,
	[Description( "Snow" )]
	Snow=25,
	[Description( "Grass" )]
	Grass=27,
	[Description( "Ice" )]
	Ice=29,
	[Description( "Dirt" )]
	Dirt=33,
	/// <summary>
	/// mud stays lower-case in both its name and its Description.
	/// </summary>
	[Description( "mud" )]
	mud=36,
	[Description( "Metal_Hollow" )]
	Metal_Hollow=85,
	[Description( "Wood_Hollow" )]
	Wood_Hollow=86,
	[Description( "Metal" )]
	Metal=87,
	[Description( "Rug" )]
	Rug=88,
	[Description( "Wet" )]
	Wet=89,
	[Description( "Flesh" )]
	Flesh=90,
	[Description( "Stone_Solid" )]
	Stone_Solid=91,
	[Description( "Leaves" )]
	Leaves=92,
	[Description( "Roof_Tiles" )]
	Roof_Tiles=93,
	[Description( "Bamboo" )]
	Bamboo=94,
	[Description( "Coin" )]
	Coin=95,
	[Description( "Wheat" )]
	Wheat=96,
	[Description( "Crystal_Crust" )]
	Crystal_Crust=97,
	[Description( "Gravel" )]
	Gravel=98,
}
