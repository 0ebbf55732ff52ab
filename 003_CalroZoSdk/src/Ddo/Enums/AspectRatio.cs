/*
 * Names four aspect ratios as uint values 0 to 3; each Description drops the leading underscore
 * that a name starting with a digit needs.
 */
using System.Text.Json.Serialization;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203151)]
public enum AspectRatio : uint {
	[Description( "4x3" )]
	_4x3=0,
	[Description( "16x9" )]
	_16x9=1,
	[Description( "16x10" )]
	_16x10=2,
	[Description( "1x1" )]
	_1x1=3,
}
