/*
 * Names XP bar display states. Undef is the implicit 0 and the named values are 6, 7, 8, 10 and
 * 11, leaving 1 to 5 and 9 without names.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203271U)]
public enum Option_XPBarState : uint
{
    [Description("Undef")]
    Undef,
    [Description("XPAndEpicDestinyBarShown")]
    XPAndEpicDestinyBarShown = 6u,
    [Description("XPBarShown")]
    XPBarShown = 7u,
    [Description("EpicDestinyBarShown")]
    EpicDestinyBarShown = 8u,
    [Description("LegendaryXPBarShown")]
    LegendaryXPBarShown = 10u,
    [Description("LevelXPBarShown")]
    LevelXPBarShown = 11u
}
