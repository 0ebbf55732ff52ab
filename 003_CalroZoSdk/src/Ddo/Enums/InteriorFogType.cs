/*
 * Three uint fog settings; default(InteriorFogType) is Invalid (0), not None (1).
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230000B9u)]
public enum InteriorFogType : uint
{
	[Description("Invalid")]
	Invalid = 0u,
	[Description("None")]
	None = 1u,
	[Description("Linear")]
	Linear = 2u
}
