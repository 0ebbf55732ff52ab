/*
 * Holds two cost elements at uint values 1 and 3, so 0 and 2 name no member.
 */
using System.Text.Json.Serialization;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203067)]
public enum AttrCostElement : uint {
	[Description( "CHARACTER_RENAME" )]
	CHARACTER_RENAME=1,
	[Description( "POTION_DEFAULT" )]
	POTION_DEFAULT=3,
}
