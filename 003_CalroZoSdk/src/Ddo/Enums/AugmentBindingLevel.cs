/*
 * Names augment binding levels as uint values 0 to 3, from Invalid through Unbound to account and
 * then character binding.
 */
using System.Text.Json.Serialization;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203375)]
public enum AugmentBindingLevel : uint {
	[Description( "Invalid" )]
	Invalid=0,
	[Description( "Unbound" )]
	Unbound=1,
	[Description( "BoundToAccount" )]
	BoundToAccount=2,
	[Description( "BoundToCharacter" )]
	BoundToCharacter=3,
}
