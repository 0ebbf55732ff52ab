/*
 * Names reincarnation requirement kinds as uint values 0 to 11, with Undef as the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource( 587203142 )]
public enum ReincarnationRequirementType : uint
{
	[ Description( "Undef" ) ]
	Undef = 0u,
	[ Description( "MinLevel" ) ]
	MinLevel = 1u,
	[ Description( "GoldCostPerLevel" ) ]
	GoldCostPerLevel = 2u,
	[ Description( "AlreadyFlagged" ) ]
	AlreadyFlagged = 3u,
	[ Description( "GoldCostFlat" ) ]
	GoldCostFlat = 4u,
	[ Description( "Token" ) ]
	Token = 5u,
	[ Description( "Cooldown" ) ]
	Cooldown = 6u,
	[ Description( "ReincarnationBank" ) ]
	ReincarnationBank = 7u,
	/// <summary>
	/// The Description "32pt" starts with a digit, which a C# identifier cannot, so the member is
	/// spelled _32pt.
	/// </summary>
	[ Description( "32pt" ) ]
	_32pt = 8u,
	[ Description( "Iconic" ) ]
	Iconic = 9u,
	[ Description( "NotIconic" ) ]
	NotIconic = 10u,
	[ Description( "SphereXP" ) ]
	SphereXP = 11u
}
