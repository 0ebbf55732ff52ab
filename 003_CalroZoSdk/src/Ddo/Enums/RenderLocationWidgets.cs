/*
 * Names widget render modes as uint codes 1–5; no member is 0, so a default value matches no name
 * and prints as "0".
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203274)]
public enum RenderLocationWidgets : uint {
	[Description("Everything")]
	Everything = 1,
	[Description("AllHoldingLocations")]
	AllHoldingLocations = 2,
	[Description("AllBones")]
	AllBones = 3,
	[Description("SelectedInHoldingPreview")]
	SelectedInHoldingPreview = 4,
	[Description("None")]
	None = 5
}
