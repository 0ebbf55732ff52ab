/*
 * Names the ammunition kinds as uint values with matching Description text, and Undef is 0, the
 * default value.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x2300009eU)]
public enum AmmoType : uint
{
    [Description("Undef")]
    Undef = 0U,
    [Description("Arrow")]
    Arrow = 1U,
    [Description("Bolt")]
    Bolt = 2U,
    [Description("Bullet")]
    Bullet = 3U,
}
