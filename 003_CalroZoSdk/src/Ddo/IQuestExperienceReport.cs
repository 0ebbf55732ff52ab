/*
 * Exposes one finished quest report as read-only properties. Counts and XP figures are nullable
 * ints. Each bonus category pairs a text field with an optional percentage. The per-player
 * breakdowns, award rows and modifier blocks are read-only lists of IPlayerTally, IExperienceAward
 * and IExperienceModifier.
 */
namespace CalroZo.Sdk.Ddo;

using System;
using System.Collections.Generic;
using CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// A full quest experience report as assembled from the several overlapping report
/// messages: quest identity, per-player kill tallies, completion details,
/// bonus/penalty text, and the award table.
/// </summary>
public interface IQuestExperienceReport
{
    DateTime ReceivedUtc { get; }
    string QuestName { get; }
    int? QuestLevel { get; }
    int? CharacterLevel { get; }
    uint? Difficulty { get; }
    ExperienceType ExperienceType { get; }
    int? ReaperSkullLevel { get; }
    string Status { get; }
    bool IsCompleted { get; }
    bool NoXpAwarded { get; }
    int? BaseXp { get; }
    int? TotalXp { get; }
    int? BaseReaperXp { get; }
    int? TotalReaperXp { get; }
    int? EnemiesRemainingForReaperXp { get; }
    TimeSpan? CompletionTime { get; }
    int? MonstersKilled { get; }
    int? TrapsDisabled { get; }
    int? SecretDoorsDiscovered { get; }
    int? BreakablesSmashed { get; }
    /// <summary>
    /// These are the per-player breakdowns for monsters, traps, secret doors and breakables; in
    /// each list IsPlayer flags the highlighted player's own row.
    /// </summary>
    IReadOnlyList<IPlayerTally> MonsterKillsByPlayer { get; }
    IReadOnlyList<IPlayerTally> TrapsByPlayer { get; }
    IReadOnlyList<IPlayerTally> SecretDoorsByPlayer { get; }
    IReadOnlyList<IPlayerTally> BreakablesByPlayer { get; }
    int? Reentries { get; }
    int? Deaths { get; }
    /// <summary>
    /// Each bonus category is a display string plus a separate nullable percentage, so the text can
    /// be present without a numeric value.
    /// </summary>
    string KillBonus { get; }
    double? KillBonusPercent { get; }
    string TrapBonus { get; }
    double? TrapBonusPercent { get; }
    string SecretDoorBonus { get; }
    double? SecretDoorBonusPercent { get; }
    string BreakableBonus { get; }
    double? BreakableBonusPercent { get; }
    bool HasPersistenceBonus { get; }
    bool HasFlawlessVictoryBonus { get; }
    bool HasDailyPlaythroughBonus { get; }
    double? DailyPlaythroughPercent { get; }
    IReadOnlyList<IExperienceAward> Awards { get; }
    IReadOnlyList<IExperienceModifier> Modifiers { get; }
    string ScoreboardText { get; }
    string TrailerText { get; }
}
