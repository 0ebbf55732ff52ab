/*
 * Names twelve appearance colours as uint values 0 through 11, each with a Description equal to
 * its member name, with Undef at 0 as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource( 587203365 )]
public enum RandomAppearanceColor : uint
{
	[ Description( "Undef" ) ]
	Undef = 0u,
	[ Description( "Brown" ) ]
	Brown = 1u,
	[ Description( "Grey" ) ]
	Grey = 2u,
	[ Description( "White" ) ]
	White = 3u,
	[ Description( "Blue" ) ]
	Blue = 4u,
	[ Description( "Green" ) ]
	Green = 5u,
	[ Description( "Red" ) ]
	Red = 6u,
	[ Description( "Red_Dark" ) ]
	Red_Dark = 7u,
	[ Description( "Blue_Drab" ) ]
	Blue_Drab = 8u,
	[ Description( "Gold" ) ]
	Gold = 9u,
	[ Description( "Black" ) ]
	Black = 10u,
	[ Description( "Yellow" ) ]
	Yellow = 11u
}
