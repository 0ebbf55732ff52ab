/*
 * Three uint values, Invalid 0, UserDefinedSkin 1 and BaseSkin 2, each with a description equal to
 * its name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203059u)]
    public enum Enum230001F3: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
        [Description("UserDefinedSkin")]
        UserDefinedSkin = 1u,
        [Description("BaseSkin")]
        BaseSkin = 2u,
    }
}
