/*
 * Names save-on-exit choices as consecutive codes 0–4, with Invalid at 0 so an unset value reads
 * as Invalid.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202758)]
public enum SaveOnExit : uint {
	[Description("Invalid")]
	Invalid = 0,
	[Description("SaveAlways")]
	SaveAlways = 1,
	[Description("PromptMe")]
	PromptMe = 2,
	[Description("NeverSave")]
	NeverSave = 3,
	[Description("SaveSelected")]
	SaveSelected = 4
}
