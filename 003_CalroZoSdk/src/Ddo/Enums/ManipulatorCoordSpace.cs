/*
 * Two uint coordinate spaces, Global at 1 and Local at 2; 0 is unnamed.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x230002D5u)]
public enum ManipulatorCoordSpace : uint
{
	[Description("Global")]
	Global = 1u,
	[Description("Local")]
	Local = 2u
}
