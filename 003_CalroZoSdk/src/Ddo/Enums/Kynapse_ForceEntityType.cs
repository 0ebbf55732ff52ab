/*
 * Uint entity kinds numbered 0 to 4 without gaps; Invalid (0) is also the default value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230001DCu)]
public enum Kynapse_ForceEntityType : uint
{
	[Description("Invalid")]
	Invalid = 0u,
	[Description("NoEntity")]
	NoEntity = 1u,
	[Description("Obstacle")]
	Obstacle = 2u,
	[Description("Test")]
	Test = 3u,
	[Description("PathObject")]
	PathObject = 4u
}
