/*
 * Lists cloud spell effects as uint codes, with Invalid at 0 and named effects at 10 to 18 and 22
 * to 25.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587202898)]
public enum CloudSpellType : uint
{
    [Description("Invalid")]
    Invalid = 0,
    [Description("Glitterdust")]
    Glitterdust = 10,
    [Description("Stinking_Cloud")]
    Stinking_Cloud = 11,
    [Description("Solid_Fog")]
    Solid_Fog = 12,
    [Description("Fog_Cloud")]
    Fog_Cloud = 13,
    [Description("Incendiary_Cloud")]
    Incendiary_Cloud = 14,
    [Description("Acid_Fog")]
    Acid_Fog = 15,
    [Description("Mind_Fog")]
    Mind_Fog = 16,
    [Description("Obscuring_Mist")]
    Obscuring_Mist = 17,
    [Description("Hypnotic_Pattern")]
    Hypnotic_Pattern = 18,
    /// <summary>
    /// Codes 1 to 9 and 19 to 21 are skipped, so counting from 0 to 25 meets twelve values with no
    /// member; walking Enum.GetValues visits only the named ones.
    /// </summary>
    [Description("Portal_Rift_Sphere")]
    Portal_Rift_Sphere = 22,
    [Description("Skeleton_Mage_Aura")]
    Skeleton_Mage_Aura = 23,
    [Description("Sleet_Storm")]
    Sleet_Storm = 24,
    [Description("Obscuring_Darkness")]
    Obscuring_Darkness = 25
}
