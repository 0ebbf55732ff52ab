/*
 * Five consecutive uint values, Invalid at 0 then Clear_Water, Lava, Acid and Tar at 1 to 4, each
 * with a description equal to its name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587202995u)]
    public enum EnvironmentType: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
        [Description("Clear_Water")]
        Clear_Water = 1u,
        [Description("Lava")]
        Lava = 2u,
        [Description("Acid")]
        Acid = 3u,
        [Description("Tar")]
        Tar = 4u,
    }
}
