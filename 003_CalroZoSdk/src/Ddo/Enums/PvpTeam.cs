/*
 * Names two PvP teams at 1 and 2; Undef at 0 is the default.
 */
namespace CalroZo.Sdk.Ddo.Enums;

[Properties.EnumSource(0x230001C3u)]
public enum PvpTeam : uint
{
    [System.ComponentModel.Description("Undef")]
    Undef = 0,
    [System.ComponentModel.Description("Team1")]
    Team1 = 1, // 0x00000001
    [System.ComponentModel.Description("Team2")]
    Team2 = 2, // 0x00000002
}
