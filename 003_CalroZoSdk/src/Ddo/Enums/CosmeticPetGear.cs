/*
 * Lists cosmetic pet gear as uint codes, with Undef at 0 and named items at 5 to 21, while codes 1
 * to 4 are not defined.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203236)]
public enum CosmeticPetGear : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Spikes")]
    Spikes = 5,
    [Description("TopHat")]
    TopHat = 6,
    /// <summary>
    /// None at 7 is a real member, separate from Undef at 0, and it sits between TopHat and
    /// MagicDust rather than at the start.
    /// </summary>
    [Description("None")]
    None = 7,
    [Description("MagicDust")]
    MagicDust = 8,
    /// <summary>
    /// Color variants follow their base item: MagicDust 8 then Red, Blue and Green at 9 to 11, and
    /// Collar 12 then Blue, Yellow and Red at 13 to 15.
    /// </summary>
    [Description("MagicDustRed")]
    MagicDustRed = 9,
    [Description("MagicDustBlue")]
    MagicDustBlue = 10,
    [Description("MagicDustGreen")]
    MagicDustGreen = 11,
    [Description("Collar")]
    Collar = 12,
    [Description("CollarBlue")]
    CollarBlue = 13,
    [Description("CollarYellow")]
    CollarYellow = 14,
    [Description("CollarRed")]
    CollarRed = 15,
    [Description("Wizard")]
    Wizard = 16,
    [Description("Sailor")]
    Sailor = 17,
    [Description("Baseball")]
    Baseball = 18,
    [Description("Fez")]
    Fez = 19,
    [Description("Pirate")]
    Pirate = 20,
    [Description("WizardFallfest")]
    WizardFallfest = 21
}
