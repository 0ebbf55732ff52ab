/*
 * Two uint values: Invalid at 0 and Arena at 1.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000240u)]
public enum LeftNearbyMonitorType : uint
{
	[Description("Invalid")]
	Invalid = 0u,
	[Description("Arena")]
	Arena = 1u
}
