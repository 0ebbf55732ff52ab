/*
 * Names effect stages with Invalid at 0; code 5 is unused, so PostHold is 6 while PreHold is 4.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202690)]
public enum SPEffectStage : uint {
	[Description("Invalid")]
	Invalid = 0,
	[Description("Charge")]
	Charge = 1,
	[Description("Cast")]
	Cast = 2,
	[Description("Hold")]
	Hold = 3,
	[Description("PreHold")]
	PreHold = 4,
	[Description("PostHold")]
	PostHold = 6
}
