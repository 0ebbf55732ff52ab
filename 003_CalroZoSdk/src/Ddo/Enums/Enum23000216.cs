/*
 * Only Default at 1 is named; zero, the default value of the type, has no member.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203094u)]
    public enum Enum23000216: uint
    {
        [Description("Default")]
        Default = 1u,
    }
}
