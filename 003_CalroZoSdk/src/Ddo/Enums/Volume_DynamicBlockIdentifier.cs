/*
 * Declares only Undef at 0, so any other raw value cast to this type has no name.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>Volume_DynamicBlockIdentifier - 1 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203148)]
public enum Volume_DynamicBlockIdentifier : uint
{
    [Description("Undef")]
    Undef = 0,
}
