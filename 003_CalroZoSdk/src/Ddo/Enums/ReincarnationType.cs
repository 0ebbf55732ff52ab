/*
 * Names reincarnation kinds as uint values 0 to 8, with Undef as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource( 587203140 )]
public enum ReincarnationType : uint
{
	[ Description( "Undef" ) ]
	Undef = 0u,
	/// <summary>
	/// True is a member name, separate from the lowercase bool literal; it converts to 1, not to a
	/// boolean.
	/// </summary>
	[ Description( "True" ) ]
	True = 1u,
	[ Description( "Greater" ) ]
	Greater = 2u,
	[ Description( "Lesser" ) ]
	Lesser = 3u,
	[ Description( "HeroicEpic" ) ]
	HeroicEpic = 4u,
	[ Description( "Iconic" ) ]
	Iconic = 5u,
	[ Description( "Epic" ) ]
	Epic = 6u,
	[ Description( "Racial" ) ]
	Racial = 7u,
	[ Description( "Legendary" ) ]
	Legendary = 8u
}
