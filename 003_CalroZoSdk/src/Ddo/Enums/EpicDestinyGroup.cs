/*
 * Undef at 0, then NoGroup, Divine, Arcane, Primal and Martial at 4 to 8; values 1 to 3 are
 * unnamed, and NoGroup at 4 is a separate member from Undef at 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203251u)]
    public enum EpicDestinyGroup: uint
    {
        [Description("Undef")]
        Undef = 0u,
        [Description("NoGroup")]
        NoGroup = 4u,
        [Description("Divine")]
        Divine = 5u,
        [Description("Arcane")]
        Arcane = 6u,
        [Description("Primal")]
        Primal = 7u,
        [Description("Martial")]
        Martial = 8u,
    }
}
