/*
 * Lists four collectable categories as uint codes 1 to 4, with Invalid at 0 as the default value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202952)]
public enum CollectableCategory : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("ArcaneTech")]
    ArcaneTech = 1,
    [Description("Lore")]
    Lore = 2,
    [Description("Natural")]
    Natural = 3,
    [Description("Trophy")]
    Trophy = 4
}
