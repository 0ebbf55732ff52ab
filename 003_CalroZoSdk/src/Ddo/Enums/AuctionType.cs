/*
 * Names auction currency types as uint values; Invalid takes 0, and the two currencies take 1 and
 * 2.
 */
using System.Text.Json.Serialization;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203278)]
public enum AuctionType : uint {
	[Description( "Invalid" )]
	Invalid=0,
	[Description( "TurbinePointCurrency" )]
	TurbinePointCurrency=1,
	[Description( "InGameCurrency" )]
	InGameCurrency=2,
}
