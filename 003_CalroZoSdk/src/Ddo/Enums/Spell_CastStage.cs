/*
 * Encodes the stage of a spell cast as uint codes 0 to 3, with NotCasting at 0 so a default value
 * reads as not casting.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x230000B4)]
    public enum Spell_CastStage : uint
    {
        [Description("NotCasting")]
        NotCasting = 0x00000000,
        [Description("Fire")]
        Fire = 0x00000001,
        [Description("Charge")]
        Charge = 0x00000002,
        [Description("ChargeComplete")]
        ChargeComplete = 0x00000003,
    }
}
