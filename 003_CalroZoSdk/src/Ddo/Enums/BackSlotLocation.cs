/*
 * Names back slot locations as uint values 0 to 4; Invalid takes 0 and the four slots follow in
 * order.
 */
using System.Text.Json.Serialization;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202869)]
public enum BackSlotLocation : uint {
	[Description( "Invalid" )]
	Invalid=0,
	[Description( "Weapon_Back" )]
	Weapon_Back=1,
	[Description( "Bow" )]
	Bow=2,
	[Description( "Shield" )]
	Shield=3,
	[Description( "Staff" )]
	Staff=4,
}
