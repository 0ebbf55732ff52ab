/*
 * Names focus orb display states. Undef is the implicit 0 and the named values jump to 4, 5 and 6,
 * so 1 to 3 have no name.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203272U)]
public enum Option_FocusOrbState : uint
{
    [Description("Undef")]
    Undef,
    [Description("ShowField")]
    ShowField = 4u,
    [Description("ShowOrbAndFieldOldSchool")]
    ShowOrbAndFieldOldSchool = 5u,
    [Description("ShowOrbAndField")]
    ShowOrbAndField = 6u
}
