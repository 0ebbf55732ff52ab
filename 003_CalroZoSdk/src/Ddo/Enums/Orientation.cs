/*
 * Holds a single member, Hook, at 0x10000001; the enum's default of 0 has no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202600U)]
public enum Orientation : uint
{
    [Description("Hook")]
    Hook = 0x10000001u
}
