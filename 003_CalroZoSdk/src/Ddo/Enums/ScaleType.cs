/*
 * Names scale modes with codes 1–4 and no 0 member, so a default value matches no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203342)]
public enum ScaleType : uint {
	[Description("TotalExcludeChildScale")]
	TotalExcludeChildScale = 1,
	[Description("Total")]
	Total = 2,
	[Description("ModelChildScaleOnly")]
	ModelChildScaleOnly = 3,
	[Description("None")]
	None = 4
}
