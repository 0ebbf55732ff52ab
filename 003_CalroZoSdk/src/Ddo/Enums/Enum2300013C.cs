/*
 * Six uint values numbered 1 to 6 with None at 1 rather than 0; AntiAlias4 is 4, AntiAlias64 is 5
 * and AntiAlias16 is 6, so numeric order does not follow the number in each name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587202876u)]
    public enum Enum2300013C: uint
    {
        [Description("None")]
        None = 1u,
        [Description("AntiAlias")]
        AntiAlias = 2u,
        [Description("ClearType")]
        ClearType = 3u,
        [Description("AntiAlias4")]
        AntiAlias4 = 4u,
        [Description("AntiAlias64")]
        AntiAlias64 = 5u,
        [Description("AntiAlias16")]
        AntiAlias16 = 6u,
    }
}
