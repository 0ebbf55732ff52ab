/*
 * Three consecutive uint values, None 0, StackOnly 1 and FullFrameDump 2, so a zero default means
 * None.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203394u)]
    public enum Enum23000342: uint
    {
        [Description("None")]
        None = 0u,
        [Description("StackOnly")]
        StackOnly = 1u,
        [Description("FullFrameDump")]
        FullFrameDump = 2u,
    }
}
