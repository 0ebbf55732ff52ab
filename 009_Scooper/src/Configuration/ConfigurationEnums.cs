/*
 * Configuration enumerations: a three-way loot override, the ways a name can be matched, and the
 * detection types a rule can use.
 */
namespace Scooper.Configuration {
    internal enum LootOverride {
        Default,
        Yes,
        No
    }

    internal enum NameMatchMode {
        Exact,
        Contains,
        StartsWith,
        Wildcard,
        WholeWord,
        Any
    }

    internal enum RuleDetectionType {
        WeenieType,
        WeenieId,
        NamePattern,
        SlotCount,
        ExamEffect,
        ReaperBonus,
        GuildXP,
        Composite,
        TypeAndName
    }
}
