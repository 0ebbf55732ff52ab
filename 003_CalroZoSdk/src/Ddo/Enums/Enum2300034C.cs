/*
 * Four consecutive uint values, Invalid 0 then DX9, DX10 and DX11 at 1 to 3, so numeric order
 * matches the number in each name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203404u)]
    public enum Enum2300034C: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
        [Description("DX9")]
        DX9 = 1u,
        [Description("DX10")]
        DX10 = 2u,
        [Description("DX11")]
        DX11 = 3u,
    }
}
