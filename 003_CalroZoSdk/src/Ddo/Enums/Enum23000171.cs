/*
 * Five consecutive uint values, with Invalid at 0 and TooManyInstances, Blocked, Undefined and
 * Queued at 1 to 4; Undefined at 3 is a separate member from Invalid at 0.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;
namespace CalroZo.Sdk.Ddo.Enums
{
    [EnumSource(587202930u)]
    public enum Enum23000171: uint
    {
        [Description("Invalid")]
        Invalid = 0u,
        [Description("TooManyInstances")]
        TooManyInstances = 1u,
        [Description("Blocked")]
        Blocked = 2u,
        [Description("Undefined")]
        Undefined = 3u,
        [Description("Queued")]
        Queued = 4u,
    }
}
