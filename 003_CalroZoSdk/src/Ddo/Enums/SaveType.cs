/*
 * Names save kinds with Undef at 0; Fortitude, Reflex and Will take 1–3, code 4 is unused, and the
 * skill and ability entries take 5–8.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202738)]
public enum SaveType : uint {
	[Description("Undef")]
	Undef = 0,
	[Description("Fortitude")]
	Fortitude = 1,
	[Description("Reflex")]
	Reflex = 2,
	[Description("Will")]
	Will = 3,
	[Description("Skill_Balance")]
	Skill_Balance = 5,
	[Description("Max_Strength_Or_Dexterity")]
	Max_Strength_Or_Dexterity = 6,
	[Description("Strength")]
	Strength = 7,
	[Description("Dexterity")]
	Dexterity = 8
}
