/*
 * Four consecutive uint values from Undef at 0; Necromancer_BonePrison_Minor is 3, not adjacent to
 * Necromancer_BonePrison at 1, because Abyssal_Portal takes 2.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203393u)]
    public enum Enum23000341: uint
    {
        [Description("Undef")]
        Undef = 0u,
        [Description("Necromancer_BonePrison")]
        Necromancer_BonePrison = 1u,
        [Description("Abyssal_Portal")]
        Abyssal_Portal = 2u,
        [Description("Necromancer_BonePrison_Minor")]
        Necromancer_BonePrison_Minor = 3u,
    }
}
