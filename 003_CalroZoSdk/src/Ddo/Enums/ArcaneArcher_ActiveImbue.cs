/*
 * Lists the imbue kinds an arcane archer can have active, as a uint enum with Description text
 * matching each member.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x2300024Eu)]
    public enum ArcaneArcher_ActiveImbue : uint
    {
        /// <summary>
        /// Zero is Invalid, which is also the value of a default-initialized field.
        /// </summary>
        [Description("Invalid")]
        Invalid = 0u,

        [Description("Slaying")]
        Slaying = 1u,

        [Description("Explosive")]
        Explosive = 2u,

        [Description("Force")]
        Force = 3u,

        [Description("Terror")]
        Terror = 4u,

        [Description("Acid")]
        Acid = 5u,

        [Description("ForceBurst")]
        ForceBurst = 6u
    }
}
