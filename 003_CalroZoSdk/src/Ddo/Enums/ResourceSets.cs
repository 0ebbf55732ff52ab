/*
 * Shares the EnumSource id, names and values of ResourceSet, so a cast through uint keeps each
 * member.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203086)]
public enum ResourceSets : uint {
	[Description("CharGen")]
	CharGen = 2,
	[Description("Beach")]
	Beach = 3,
	[Description("Village")]
	Village = 4,
	[Description("Wilderness")]
	Wilderness = 5
}
