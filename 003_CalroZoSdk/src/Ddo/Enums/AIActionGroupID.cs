/*
 * Names the AI action groups as uint values, each with a Description string that writes sub-groups
 * with a dot, such as Combat.Passive.
 */
using CalroZo.Sdk.Properties;
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300021d)]
public enum AIActionGroupID : uint
{
    [Description("Undef")] Undef = 0,
    [Description("Combat")] Combat = 1,
    /// <summary>
    /// Value 2 is unused, so numbering jumps from Combat at 1 to Combat_Passive at 3.
    /// </summary>
    [Description("Combat.Passive")] Combat_Passive = 3,
    [Description("Combat.Defensive")] Combat_Defensive = 4,
    [Description("Command")] Command = 5,
    [Description("Combat.Aggressive")] Combat_Aggressive = 6,
    [Description("Idle")] Idle = 7,
    [Description("Explore")] Explore = 8,
    [Description("OnSummon")] OnSummon = 9,
}
