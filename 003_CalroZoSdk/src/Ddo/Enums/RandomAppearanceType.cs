/*
 * Has one member, Undef = 0, which is the default; any other number cast to this type has no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource( 587203364 )]
public enum RandomAppearanceType : uint
{
	[ Description( "Undef" ) ]
	Undef = 0u
}
