/*
 * Names regions as uint values: Undef is 0, and the other four take consecutive large values
 * starting at 251658240, so no small nonzero number maps to a named region.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource( 671088648 )]
public enum Region : uint
{
	[ Description( "Undef" ) ]
	Undef = 0u,
	[ Description( "Stormreach" ) ]
	Stormreach = 251658240u,
	[ Description( "ForgottenRealms" ) ]
	ForgottenRealms = 251658241u,
	[ Description( "Classic" ) ]
	Classic = 251658242u,
	[ Description( "Planar" ) ]
	Planar = 251658243u
}
