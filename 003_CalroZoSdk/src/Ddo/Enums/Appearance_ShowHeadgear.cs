/*
 * Names headgear display choices as a uint enum; values jump from 0 to 4, so 1 to 3 have no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x23000274u)]
    public enum Appearance_ShowHeadgear : uint
    {
        [Description("Undef")]
        Undef = 0u,

        [Description("Goggles")]
        Goggles = 4u,

        [Description("Helmet")]
        Helmet = 5u,

        [Description("None")]
        None = 6u
    }
}
