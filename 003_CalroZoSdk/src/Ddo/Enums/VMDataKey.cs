/*
 * Holds just two keys, Undef at 0 and Test at 1, each with a matching Description.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>VMDataKey - 2 values</summary>
[CalroZo.Sdk.Properties.EnumSource(587203095)]
public enum VMDataKey : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Test")]
    Test = 1,
}
