/*
 * NumElements is LastValid_MapNote plus one (1023 + 1 = 1024), so indices 0 through 1023 fit.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203057u)]
public enum DiscoverableMapNotes : uint
{
	[Description("LastValid_MapNote")]
	LastValid_MapNote = 0x3FFu,
	[Description("NumElements")]
	NumElements = 0x400u,
}
