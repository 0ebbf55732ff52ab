/*
 * Undef at 0, then MakeActive 7, Standard 8 and GrantDestiny 9; values 1 to 6 have no member and
 * cast to unnamed values.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587203260u)]
    public enum EpicDestiny_UIMode: uint
    {
        [Description("Undef")]
        Undef = 0u,
        [Description("MakeActive")]
        MakeActive = 7u,
        [Description("Standard")]
        Standard = 8u,
        [Description("GrantDestiny")]
        GrantDestiny = 9u,
    }
}
