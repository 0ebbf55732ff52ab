/*
 * Names the evaluation types as uint values: Undef is 0 and the rest are 0xF and 0x11 to 0x13, so
 * 0x10 has no member.
 */
namespace CalroZo.Sdk.Ddo.Enums;

using CalroZo.Sdk.Properties;
using System.ComponentModel;

[EnumSource(587203269)]
public enum MonsterManualDeed_EvaluationType : uint {
    [Description("Undef")]
    Undef = 0x0,
    [Description("CompletedDeeds")]
    CompletedDeeds = 0xF,
    [Description("TotalKillsFromEntry")]
    TotalKillsFromEntry = 0x11,
    [Description("TotalKillsFromList")]
    TotalKillsFromList = 0x12,
    [Description("CombinedKillsFromEntry")]
    CombinedKillsFromEntry = 0x13,
}
