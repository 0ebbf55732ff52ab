/*
 * Encodes subscription states as uint codes 0 to 5 with a Description on each member; Invalid is
 * 0, the default, and ExpiredTrial (5) is distinct from Expired (1).
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(0x23000344)]
    public enum SubscriptionStatus : uint
    {
        [Description("Invalid")]
        Invalid = 0x00000000,
        [Description("Expired")]
        Expired = 0x00000001,
        [Description("Banned")]
        Banned = 0x00000002,
        [Description("Suspended")]
        Suspended = 0x00000003,
        [Description("Active")]
        Active = 0x00000004,
        [Description("ExpiredTrial")]
        ExpiredTrial = 0x00000005,
    }
}
