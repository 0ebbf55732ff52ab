/*
 * Declares a single viewport code; the default value 0 matches no named member.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202989)]
public enum UIViewPortType : uint
{
	[Description("FocusOrb")]
	FocusOrb = 0x10000001
}
