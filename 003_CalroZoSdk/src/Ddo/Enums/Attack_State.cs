/*
 * Names five attack states as uint values 0 to 4, with Undef at 0.
 */
using System.Text.Json.Serialization;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202711)]
public enum Attack_State : uint {
	[Description( "Undef" )]
	Undef=0,
	[Description( "AttackingFixedRotation" )]
	AttackingFixedRotation=1,
	[Description( "WaitingForReturn" )]
	WaitingForReturn=2,
	[Description( "Holding" )]
	Holding=3,
	/// <summary>
	/// Value 4 comes after Holding, not next to AttackingFixedRotation at 1.
	/// </summary>
	[Description( "AttackingFreeRotation" )]
	AttackingFreeRotation=4,
}
