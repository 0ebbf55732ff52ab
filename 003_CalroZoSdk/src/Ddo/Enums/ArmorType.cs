/*
 * Names armor categories as a uint enum with Description text per member; the numbers do not
 * follow weight, since Medium is 1 and Light is 2.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x230000A0u)]
    public enum ArmorType : uint
    {
        [Description("Undef")]
        Undef = 0u,

        [Description("Medium")]
        Medium = 1u,

        [Description("Light")]
        Light = 2u,

        [Description("Heavy")]
        Heavy = 3u,

        [Description("Cloth")]
        Cloth = 4u,

        [Description("Docent")]
        Docent = 5u
    }
}
