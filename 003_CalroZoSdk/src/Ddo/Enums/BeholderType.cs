/*
 * Names beholder kinds as uint values 0 to 6 with no gaps; Invalid takes 0, and each Description
 * repeats its member name.
 */
using System.Text.Json.Serialization;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203179)]
public enum BeholderType : uint {
	[Description( "Invalid" )]
	Invalid=0,
	[Description( "Mage" )]
	Mage=1,
	[Description( "Armor" )]
	Armor=2,
	[Description( "Frost" )]
	Frost=3,
	[Description( "Chaos" )]
	Chaos=4,
	[Description( "Priest" )]
	Priest=5,
	[Description( "Ebberon_Planes" )]
	Ebberon_Planes=6,
}
