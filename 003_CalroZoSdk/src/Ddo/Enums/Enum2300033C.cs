/*
 * Six uint values with Invalid at 0; VeryBad is 3 and Bad is 5, so numeric order does not run from
 * very bad to very good and members must be compared by name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203388u)]
    public enum Enum2300033C: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
        [Description("Good")]
        Good = 1u,
        [Description("Neutral")]
        Neutral = 2u,
        [Description("VeryBad")]
        VeryBad = 3u,
        [Description("VeryGood")]
        VeryGood = 4u,
        [Description("Bad")]
        Bad = 5u,
    }
}
