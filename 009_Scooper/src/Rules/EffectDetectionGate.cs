/*
 * Decides whether an entity's type code permits effect scanning and whether any rule needs effect
 * data.
 */
using Scooper.Configuration;

namespace Scooper.Rules;

/// <summary>
/// Decides whether effect-based detection data is needed.
/// </summary>
internal static class EffectDetectionGate
{
    internal static bool AllowsEffectScan( uint? typeCode )
    {
        // Only the low 16 bits are compared. For 0x0001004F the low bits are 0x004F, which is 79,
        // so scanning is refused. A null code always allows scanning.
        return typeCode is null || (typeCode.Value & 0xFFFF) != 79;
    }

    internal static bool NeedsEffectData( IEnumerable<Rule> rules )
    {
        return rules.Any( r => r.Condition_HasMythicEffect || r.Condition_HasReaperEffect ||
                               r.DetectionType == RuleDetectionType.ExamEffect ||
                               r.DetectionType == RuleDetectionType.ReaperBonus );
    }
}
