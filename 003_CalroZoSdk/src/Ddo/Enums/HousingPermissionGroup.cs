/*
 * Codes 0 to 7 name permission groups. The type has no [Flags], and OR-ing two values gives
 * another group, for example GuildRecruit 1 | Everyone 4 = Guild 5, so the codes encode neither
 * combinations nor rank.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using System.ComponentModel;
using CalroZo.Sdk.Properties;

[EnumSource(0x23000251)]
public enum HousingPermissionGroup : uint
{
    [Description("Undef")]
    Undef = 0x00000000,
    [Description("GuildRecruit")]
    GuildRecruit = 0x00000001,
    [Description("GuildLeader")]
    GuildLeader = 0x00000002,
    [Description("Owner")]
    Owner = 0x00000003,
    [Description("Everyone")]
    Everyone = 0x00000004,
    [Description("Guild")]
    Guild = 0x00000005,
    [Description("GuildMember")]
    GuildMember = 0x00000006,
    [Description("GuildOfficer")]
    GuildOfficer = 0x00000007,
}
