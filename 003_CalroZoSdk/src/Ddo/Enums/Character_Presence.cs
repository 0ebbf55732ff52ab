/*
 * Presence states are single bits, 1, 2, 4, 8, 65536 and 131072, so several can be OR-ed into one
 * uint, and Undef 0 sets none.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202733)]
public enum Character_Presence : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Online")]
    Online = 1,
    [Description("AFK")]
    AFK = 2,
    [Description("DataCapable")]
    DataCapable = 4,
    [Description("Hidden")]
    Hidden = 8,
    /// <summary>
    /// SeeHidden and SkipPassword use bits 16 and 17, leaving bits 4 to 15 unnamed; for example,
    /// Online | Hidden gives 9.
    /// </summary>
    [Description("SeeHidden")]
    SeeHidden = 65536,
    [Description("SkipPassword")]
    SkipPassword = 131072
}
