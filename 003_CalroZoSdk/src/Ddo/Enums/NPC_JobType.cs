/*
 * Names NPC job kinds as uint values, each with a Description that repeats its name; Invalid is
 * the implicit 0 and so the default.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202835U)]
public enum NPC_JobType : uint
{
    [Description("Invalid")]
    Invalid,
    [Description("Pesant")]
    Pesant = 1u,
    [Description("Citizen")]
    Citizen = 2u,
    [Description("Warrior")]
    Warrior = 3u,
    [Description("Bartender")]
    Bartender = 4u,
    [Description("Scholar")]
    Scholar = 5u,
    [Description("Blacksmith")]
    Blacksmith = 6u,
    [Description("Musician")]
    Musician = 7u,
    [Description("Patron_Bar")]
    Patron_Bar = 8u,
    [Description("Vendor")]
    Vendor = 9u,
    [Description("Quest_Rescue_Follower")]
    Quest_Rescue_Follower = 10u,
    [Description("TownCrier")]
    TownCrier = 11u,
    [Description("Sweeper")]
    Sweeper = 12u,
    /// <summary>
    /// Guard jumps to 15, so 13 and 14 have no name, and Enum.IsDefined rejects them after a cast.
    /// </summary>
    [Description("Guard")]
    Guard = 15u
}
