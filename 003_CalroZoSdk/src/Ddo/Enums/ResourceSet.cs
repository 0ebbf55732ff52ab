/*
 * Names resource sets with codes 2–5; with no 0 member, a default ResourceSet prints as "0".
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203086)]
public enum ResourceSet : uint {
	[Description("CharGen")]
	CharGen = 2,
	[Description("Beach")]
	Beach = 3,
	[Description("Village")]
	Village = 4,
	[Description("Wilderness")]
	Wilderness = 5
}
