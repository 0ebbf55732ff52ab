/*
 * Names relationship results as uint values, with Undef at 0 and the others at 13 to 16; casting
 * any of 1 to 12 yields an unnamed value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource( 587203319 )]
public enum RelationshipTypeRetVal : uint
{
	[ Description( "Undef" ) ]
	Undef = 0u,
	[ Description( "Neutral" ) ]
	Neutral = 13u,
	[ Description( "Enemy" ) ]
	Enemy = 14u,
	[ Description( "Ally" ) ]
	Ally = 15u,
	[ Description( "Unknown" ) ]
	Unknown = 16u
}
