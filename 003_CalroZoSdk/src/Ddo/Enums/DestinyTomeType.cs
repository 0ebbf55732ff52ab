/*
 * Lists tome kinds as uint values 0 to 3, with Undef at 0 and therefore the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203374u)]
public enum DestinyTomeType : uint
{
	[Description("Undef")]
	Undef = 0x0u,
	[Description("Feywild")]
	Feywild = 0x1u,
	[Description("Historic")]
	Historic = 0x2u,
	[Description("Dread")]
	Dread = 0x3u,
}
