/*
 * Names save outcomes with Undef at 0; codes 4 to 6 are unused, so Fail is 7 and No is 8.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202739)]
public enum SaveResult : uint {
	[Description("Undef")]
	Undef = 0,
	[Description("Negate")]
	Negate = 1,
	[Description("Special")]
	Special = 2,
	[Description("Half")]
	Half = 3,
	[Description("Fail")]
	Fail = 7,
	[Description("No")]
	No = 8
}
