/*
 * Names NPC sizes, but the numbers are not in size order: Small (2) lies between Medium (1) and
 * Large (3), so comparing values does not compare sizes.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202692U)]
public enum NpcSize : uint
{
    [Description("Invalid")]
    Invalid,
    [Description("Medium")]
    Medium = 1u,
    [Description("Small")]
    Small = 2u,
    [Description("Large")]
    Large = 3u
}
