/*
 * Only Disabled is named, at 0, so a zero-initialised field reads as Disabled.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203124u)]
    public enum Enum23000234: uint
    {
        [Description("Disabled")]
        Disabled = 0u,
    }
}
