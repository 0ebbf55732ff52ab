/*
 * Lists six target kinds as uint codes 0 to 5 with no gaps, and Undef at 0 is also the default
 * value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202956)]
public enum UITargetType : uint
{
	[Description("Undef")]
	Undef = 0U,
	[Description("SpecifiedIID")]
	SpecifiedIID = 1U,
	[Description("PlayerProxy")]
	PlayerProxy = 2U,
	[Description("Player")]
	Player = 3U,
	[Description("PetProxy")]
	PetProxy = 4U,
	[Description("Pet")]
	Pet = 5U
}
