/*
 * Names four uint values, NoVDesc through NoSetup, numbered 1 to 4; zero has no member, so a
 * default instance is unnamed.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587202872u)]
    public enum Enum23000138: uint
    {
        [Description("NoVDesc")]
        NoVDesc = 1u,
        [Description("NoEntity")]
        NoEntity = 2u,
        [Description("All")]
        All = 3u,
        [Description("NoSetup")]
        NoSetup = 4u,
    }
}
