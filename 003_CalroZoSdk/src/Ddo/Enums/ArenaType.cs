/*
 * Names arena game modes as a uint enum; zero is Undef, the default for an unset value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x230001C5u)]
    public enum ArenaType : uint
    {
        [Description("Undef")]
        Undef = 0u,

        [Description("CaptureTheFlag")]
        CaptureTheFlag = 1u,

        [Description("DeathMatch")]
        DeathMatch = 2u
    }
}
