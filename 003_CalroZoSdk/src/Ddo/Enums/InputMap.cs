/*
 * Declares a single-member uint enum whose only value, 0x10000004, is named CombatControls.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300004Du)]
public enum InputMap : uint
{
	[Description("CombatControls")]
	CombatControls = 0x10000004u
}
