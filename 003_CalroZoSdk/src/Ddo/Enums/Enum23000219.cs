/*
 * Names uint values with None at 0 and SlopeScale_ members at 1, 2 and 13 to 15, each described by
 * its own name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203097u)]
    public enum Enum23000219: uint
    {
        [Description("None")]
        None = 0u,
        [Description("SlopeScale_NegativeOne")]
        SlopeScale_NegativeOne = 1u,
        [Description("SlopeScale_One")]
        SlopeScale_One = 2u,
        /// <summary>
        /// Values skip from 2 to 13, so 3 through 12 are unnamed; the three members from 13 to 15
        /// continue the SlopeScale_ names.
        /// </summary>
        [Description("SlopeScale_NegativeOne_WithAbsoluteBias")]
        SlopeScale_NegativeOne_WithAbsoluteBias = 13u,
        [Description("SlopeScale_NegativeNudge")]
        SlopeScale_NegativeNudge = 14u,
        [Description("SlopeScale_Nudge")]
        SlopeScale_Nudge = 15u,
    }
}
