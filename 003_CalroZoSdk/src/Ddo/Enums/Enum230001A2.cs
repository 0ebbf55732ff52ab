/*
 * Ten consecutive uint values, Invalid at 0 followed by nine named entries numbered 1 to 9, each
 * with a description equal to its name; any value above 9 casts to an unnamed value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587202978u)]
    public enum Enum230001A2: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
        [Description("Jorasco")]
        Jorasco = 1u,
        [Description("Twelve")]
        Twelve = 2u,
        [Description("Deneith")]
        Deneith = 3u,
        [Description("Phiarlan")]
        Phiarlan = 4u,
        [Description("Market")]
        Market = 5u,
        [Description("Kundarak")]
        Kundarak = 6u,
        [Description("Harbor")]
        Harbor = 7u,
        [Description("Coinlord")]
        Coinlord = 8u,
        [Description("Cannith")]
        Cannith = 9u,
    }
}
