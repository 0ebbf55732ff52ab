/*
 * Names the keys of a phonetic-shift table as uint values, with Undef at 0 as the default and
 * Dwarven at 1.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource( 587203174 )]
public enum RandomNameGenerationPhoneticShiftsTableKey : uint
{
	[ Description( "Undef" ) ]
	Undef = 0u,
	[ Description( "Dwarven" ) ]
	Dwarven = 1u
}
