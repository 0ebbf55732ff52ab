/*
 * Undef at 0, Admin at 1 and Player at 2; an uninitialised value reads as Undef rather than as
 * Admin or Player.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203039u)]
    public enum Enum230001DF: uint
    {
        [Description("Undef")]
        Undef = 0u,
        [Description("Admin")]
        Admin = 1u,
        [Description("Player")]
        Player = 2u,
    }
}
