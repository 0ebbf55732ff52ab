/*
 * Nine consecutive uint values from Undef at 0 to Log at 8, each described by its own name; the
 * run has no gaps, so every value from 0 to 8 maps to a member and anything larger does not.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203156u)]
    public enum Enum23000254: uint
    {
        [Description("Undef")]
        Undef = 0u,
        [Description("Error")]
        Error = 1u,
        [Description("Combat")]
        Combat = 2u,
        [Description("Admin")]
        Admin = 3u,
        [Description("Standard")]
        Standard = 4u,
        [Description("Say")]
        Say = 5u,
        [Description("Tell")]
        Tell = 6u,
        [Description("Emote")]
        Emote = 7u,
        [Description("Log")]
        Log = 8u,
    }
}
