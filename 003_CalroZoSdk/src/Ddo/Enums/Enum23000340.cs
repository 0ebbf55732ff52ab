/*
 * Three consecutive uint values, Undef at 0, Necromancer_Wraith at 1 and Volcanic at 2, each
 * described by its own name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203392u)]
    public enum Enum23000340: uint
    {
        [Description("Undef")]
        Undef = 0u,
        [Description("Necromancer_Wraith")]
        Necromancer_Wraith = 1u,
        [Description("Volcanic")]
        Volcanic = 2u,
    }
}
