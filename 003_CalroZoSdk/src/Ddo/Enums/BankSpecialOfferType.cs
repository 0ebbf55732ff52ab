/*
 * Names bank special offers as uint values 0 to 15 with no gaps, with Undef at 0. Each Description
 * repeats its member name, so a renamed member needs its Description changed to match.
 */
using System.Text.Json.Serialization;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203386)]
public enum BankSpecialOfferType : uint {
	[Description( "Undef" )]
	Undef=0,
	[Description( "Underdark_Coffer" )]
	Underdark_Coffer=1,
	[Description( "Morgrave" )]
	Morgrave=2,
	[Description( "Mechanized_Coffer" )]
	Mechanized_Coffer=3,
	[Description( "Astral_Coffer" )]
	Astral_Coffer=4,
	[Description( "Myth" )]
	Myth=5,
	[Description( "Necromancer_Coffer" )]
	Necromancer_Coffer=6,
	[Description( "Soth_Coffer" )]
	Soth_Coffer=7,
	[Description( "Lamordia" )]
	Lamordia=8,
	[Description( "Volcanic_Coffer" )]
	Volcanic_Coffer=9,
	[Description( "Barbarian_Coffer" )]
	Barbarian_Coffer=10,
	[Description( "Ninja_Raven_Coffer" )]
	Ninja_Raven_Coffer=11,
	/// <summary>
	/// Demonlords, like Myth, Morgrave and Lamordia, lacks the _Coffer suffix that most members
	/// carry.
	/// </summary>
	[Description( "Demonlords" )]
	Demonlords=12,
	[Description( "Crystalline_Coffer" )]
	Crystalline_Coffer=13,
	[Description( "Whitelion_Coffer" )]
	Whitelion_Coffer=14,
	/// <summary>
	/// Whitelion_Coffer_b is a separate value at 15, not another name for Whitelion_Coffer at 14.
	/// </summary>
	[Description( "Whitelion_Coffer_b" )]
	Whitelion_Coffer_b=15,
}
