/*
 * Two uint values, Undef at 0 and Test at 1, described by their own names.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203095u)]
    public enum Enum23000213: uint
    {
        [Description("Undef")]
        Undef = 0u,
        [Description("Test")]
        Test = 1u,
    }
}
