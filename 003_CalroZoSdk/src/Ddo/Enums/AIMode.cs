/*
 * Gives three AI modes as uint values 1 to 3, with Undef at 0.
 */
using CalroZo.Sdk.Properties;
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300022c)]
public enum AIMode : uint
{
    [Description("Undef")] Undef = 0,
    [Description("Passive")] Passive = 1,
    /// <summary>
    /// This number differs from AIActionGroupID, where Combat_Aggressive is 6.
    /// </summary>
    [Description("Aggressive")] Aggressive = 2,
    [Description("Defensive")] Defensive = 3,
}
