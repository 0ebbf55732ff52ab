/*
 * Two uint values, Invalid at 0 and SplashScreen at 1, described by their own names.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203071u)]
    public enum Enum230001FF: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
        [Description("SplashScreen")]
        SplashScreen = 1u,
    }
}
