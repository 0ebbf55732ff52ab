/*
 * Lists extended AI hints as uint values: six damaged ability scores, three effects, then Any and
 * All.
 */
using CalroZo.Sdk.Properties;
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(0x23000262)]
public enum AIExtendedHint : uint
{
    [Description("Undef")] Undef = 0,
    /// <summary>
    /// Values 1, 8, 9 and 11 have no member, so casting one of those raw numbers gives an unnamed
    /// value.
    /// </summary>
    [Description("StrengthDamaged")] StrengthDamaged = 2,
    [Description("ConstitutionDamaged")] ConstitutionDamaged = 3,
    [Description("DexterityDamaged")] DexterityDamaged = 4,
    [Description("CharismaDamaged")] CharismaDamaged = 5,
    [Description("IntelligenceDamaged")] IntelligenceDamaged = 6,
    [Description("WisdomDamaged")] WisdomDamaged = 7,
    [Description("Blurry")] Blurry = 10,
    [Description("Haste")] Haste = 12,
    [Description("Displaced")] Displaced = 13,
    /// <summary>
    /// Any and All take 14 and 15, right after Displaced at 13.
    /// </summary>
    [Description("Any")] Any = 14,
    [Description("All")] All = 15,
}
