/*
 * Names bank sort directions as uint values; Invalid takes 0, Descending 1 and Ascending 2.
 */
using System.Text.Json.Serialization;
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203201)]
public enum BankSortOrder : uint {
	[Description( "Invalid" )]
	Invalid=0,
	[Description( "Descending" )]
	Descending=1,
	[Description( "Ascending" )]
	Ascending=2,
}
