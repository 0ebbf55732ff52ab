/*
 * Names three billboard display kinds with codes 0 to 2; Undef is both zero and the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202937)]
public enum UI_BillboardDisplay_Type : uint
{
	[Description("Undef")]
	Undef = 0U,
	[Description("DMText")]
	DMText = 1U,
	[Description("DMText_Quest")]
	DMText_Quest = 2U
}
