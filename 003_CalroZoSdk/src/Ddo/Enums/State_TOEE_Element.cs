/*
 * Names elements as uint codes 0 to 5, each with a Description repeating its name; Invalid is 0,
 * the default, while None is the distinct value 5.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x23000309)]
    public enum State_TOEE_Element : uint
    {
        [Description("Invalid")]
        Invalid = 0x00000000,
        [Description("Earth")]
        Earth = 0x00000001,
        [Description("Fire")]
        Fire = 0x00000002,
        [Description("Water")]
        Water = 0x00000003,
        [Description("Air")]
        Air = 0x00000004,
        [Description("None")]
        None = 0x00000005,
    }
}
