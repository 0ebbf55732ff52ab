/*
 * Encodes an NPC region as uint codes 0 to 3; Invalid (0) is the default, and None (3) is a
 * separate, named value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x230002CD)]
    public enum State_NPC_Region : uint
    {
        [Description("Invalid")]
        Invalid = 0x00000000,
        [Description("Eberron")]
        Eberron = 0x00000001,
        [Description("ForgottenRealms")]
        ForgottenRealms = 0x00000002,
        [Description("None")]
        None = 0x00000003,
    }
}
