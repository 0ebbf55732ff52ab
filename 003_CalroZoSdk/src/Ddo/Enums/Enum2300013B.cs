/*
 * Names six uint values such as DXT1, RGB and ARGB, numbered 1 to 6 with nothing at zero; DXT5 is
 * 4, after RGB at 3, and Best is 5.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587202875u)]
    public enum Enum2300013B: uint
    {
        [Description("DXT1")]
        DXT1 = 1u,
        [Description("DXT3")]
        DXT3 = 2u,
        [Description("RGB")]
        RGB = 3u,
        [Description("DXT5")]
        DXT5 = 4u,
        [Description("Best")]
        Best = 5u,
        [Description("ARGB")]
        ARGB = 6u,
    }
}
