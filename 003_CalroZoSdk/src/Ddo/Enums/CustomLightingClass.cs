/*
 * Enumerates lighting classes as a uint enum with consecutive values from 268435457 to 268435463.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(587203243u)]
public enum CustomLightingClass : uint
{
    /// <summary>
    /// No member is 0, so default(CustomLightingClass) names nothing, and the large values cannot
    /// serve directly as small array indices.
    /// </summary>
    [Description("TEST_Cold")] TEST_Cold = 268435457u,
    [Description("TEST_Hot")] TEST_Hot = 268435458u,
    [Description("DARKVISION")] DARKVISION = 268435459u,
    [Description("Faerie_Fire_Spell")] Faerie_Fire_Spell = 268435460u,
    [Description("Shrine_Gold")] Shrine_Gold = 268435461u,
    [Description("Shrine_Blue")] Shrine_Blue = 268435462u,
    [Description("Shadow_Rimlight")] Shadow_Rimlight = 268435463u
}
