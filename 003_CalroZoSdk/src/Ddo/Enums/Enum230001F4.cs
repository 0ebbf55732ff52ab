/*
 * Declares a uint-backed enum whose only named value is Invalid at 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203060u)]
    public enum Enum230001F4: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
    }
}
