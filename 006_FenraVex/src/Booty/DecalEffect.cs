/*
 * Holds parsed game data in three small types. ExperienceReport carries the figures of one quest
 * experience report, and its Clone method builds a separate copy whose lists hold fresh clones of
 * their elements. AblativeUse pairs an effect id with a damage amount. EffectDialog wraps a
 * property collection and reads effect fields from it on each access, so its values follow
 * whichever collection is assigned at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;
using 죛;

namespace Booty
{
    /// <summary>
    /// Every property is settable and Clone is the only logic here; the copy gets new lists, so
    /// adding or removing items in one report's lists does not touch the other's.
    /// </summary>
    internal sealed class ExperienceReport : IQuestExperienceReport
    {
        public string Territory { get; set; }
        public string ScoreboardText { get; set; }
        public string TrailerText { get; set; }
        public DateTime ReceivedUtc { get; set; }
        public string QuestName { get; set; }
        public int? QuestLevel { get; set; }
        public int? CharacterLevel { get; set; }
        public DifficultyType? DifficultyType { get; set; }
        public ExperienceType ExperienceType { get; set; }
        public int? ReaperSkullLevel { get; set; }
        public int? BaseXp { get; set; }
        public string Status { get; set; }
        public bool IsCompleted { get; set; }
        public bool NoXpAwarded { get; set; }
        public int? TotalXp { get; set; }
        public int? BaseReaperXp { get; set; }
        public int? TotalReaperXp { get; set; }
        public int? EnemiesRemainingForReaperXp { get; set; }
        public TimeSpan? CompletionTime { get; set; }
        public int? MonstersKilled { get; set; }
        public int? TrapsDisabled { get; set; }
        public int? SecretDoorsDiscovered { get; set; }
        public int? BreakablesSmashed { get; set; }
        public int? Reentries { get; set; }
        public int? Deaths { get; set; }
        public string KillBonus { get; set; }
        public string TrapBonus { get; set; }
        public string SecretDoorBonus { get; set; }
        public string BreakableBonus { get; set; }
        public double? KillBonusPercent { get; set; }
        public double? TrapBonusPercent { get; set; }
        public double? SecretDoorBonusPercent { get; set; }
        public double? BreakableBonusPercent { get; set; }
        public bool HasPersistenceBonus { get; set; }
        public bool HasFlawlessVictoryBonus { get; set; }
        public bool HasDailyPlaythroughBonus { get; set; }
        public double? DailyPlaythroughPercent { get; set; }
        /// <summary>
        /// The list properties start empty rather than null because Clone calls OfType on each of
        /// them, and LINQ throws on a null source; assigning null to any of these four or the two
        /// tally lists below makes Clone fail.
        /// </summary>
        public IReadOnlyList<IExperienceAward> Awards { get; set; } = new List<IExperienceAward>();
        public IReadOnlyList<IExperienceModifier> Modifiers { get; set; } = new List<IExperienceModifier>();
        public IReadOnlyList<IPlayerTally> MonsterKillsByPlayer { get; set; } = new List<IPlayerTally>();
        public IReadOnlyList<IPlayerTally> TrapsByPlayer { get; set; } = new List<IPlayerTally>();
        public IReadOnlyList<IPlayerTally> SecretDoorsByPlayer { get; set; } = new List<IPlayerTally>();
        public IReadOnlyList<IPlayerTally> BreakablesByPlayer { get; set; } = new List<IPlayerTally>();
        /// <summary>
        /// Exposes the difficulty to the interface as its underlying number; when DifficultyType is
        /// null the result is null too.
        /// </summary>
        uint? IQuestExperienceReport.Difficulty => (uint?)DifficultyType;

        /// <summary>
        /// Numbers, flags and enums are copied by value and strings are shared, which is harmless
        /// since strings are immutable. Each list is rebuilt by keeping only elements of the
        /// concrete type (ExperienceAward, ExperienceModifier, PlayerTally) and cloning those. Any
        /// other implementation of the interface is left out, so a list with two ExperienceAward
        /// items and one other IExperienceAward yields a copy with two items.
        /// </summary>
        public ExperienceReport Clone()
            => new ExperienceReport
            {
                Territory = Territory,
                ScoreboardText = ScoreboardText,
                TrailerText = TrailerText,
                ReceivedUtc = ReceivedUtc,
                QuestName = QuestName,
                QuestLevel = QuestLevel,
                CharacterLevel = CharacterLevel,
                DifficultyType = DifficultyType,
                ExperienceType = ExperienceType,
                ReaperSkullLevel = ReaperSkullLevel,
                BaseXp = BaseXp,
                Status = Status,
                IsCompleted = IsCompleted,
                NoXpAwarded = NoXpAwarded,
                TotalXp = TotalXp,
                BaseReaperXp = BaseReaperXp,
                TotalReaperXp = TotalReaperXp,
                EnemiesRemainingForReaperXp = EnemiesRemainingForReaperXp,
                CompletionTime = CompletionTime,
                MonstersKilled = MonstersKilled,
                TrapsDisabled = TrapsDisabled,
                SecretDoorsDiscovered = SecretDoorsDiscovered,
                BreakablesSmashed = BreakablesSmashed,
                Reentries = Reentries,
                Deaths = Deaths,
                KillBonus = KillBonus,
                TrapBonus = TrapBonus,
                SecretDoorBonus = SecretDoorBonus,
                BreakableBonus = BreakableBonus,
                KillBonusPercent = KillBonusPercent,
                TrapBonusPercent = TrapBonusPercent,
                SecretDoorBonusPercent = SecretDoorBonusPercent,
                BreakableBonusPercent = BreakableBonusPercent,
                HasPersistenceBonus = HasPersistenceBonus,
                HasFlawlessVictoryBonus = HasFlawlessVictoryBonus,
                HasDailyPlaythroughBonus = HasDailyPlaythroughBonus,
                DailyPlaythroughPercent = DailyPlaythroughPercent,
                Awards = Awards.OfType<ExperienceAward>().Select<ExperienceAward, IExperienceAward>(award => award.Clone()).ToList(),
                Modifiers = Modifiers.OfType<ExperienceModifier>().Select<ExperienceModifier, IExperienceModifier>(modifier => modifier.Clone()).ToList(),
                MonsterKillsByPlayer = CloneTallies(MonsterKillsByPlayer),
                TrapsByPlayer = CloneTallies(TrapsByPlayer),
                SecretDoorsByPlayer = CloneTallies(SecretDoorsByPlayer),
                BreakablesByPlayer = CloneTallies(BreakablesByPlayer)
            };

        /// <summary>
        /// Applies the same filter-and-clone step to each of the four per-player tally lists; it
        /// returns a new List, which is empty when the input is empty.
        /// </summary>
        private static IReadOnlyList<IPlayerTally> CloneTallies(IReadOnlyList<IPlayerTally> tallies)
            => tallies.OfType<PlayerTally>().Select<PlayerTally, IPlayerTally>(tally => tally.Clone()).ToList();

    }

    /// <summary>
    /// Plain data pair with no checks; any int is accepted for either field.
    /// </summary>
    internal class AblativeUse :IEffectAblativeUse
    {
        public int EffectId { get; set; }
        public int DamageAmount { get; set; }
    }

    /// <summary>
    /// Nothing is cached: each getter reads DecalEffect again, so replacing the collection changes
    /// every derived value at once.
    /// </summary>
    internal class EffectDialog : IEffectDialog
    {
        public IPropertyCollection DecalEffect { get; set; }
        /// <summary>
        /// Set on its own and never read from DecalEffect, so it can disagree with the values
        /// below.
        /// </summary>
        public int EffectDid { get; set; }

        /// <summary>
        /// Each getter reads one fixed property key. When DecalEffect is null, the integer and long
        /// getters give 0 while Duration and ApplicationTimestamp give null, so for the ids a
        /// missing collection looks the same as a stored zero.
        /// </summary>
        public int EffectId => DecalEffect?.GetInt32PropertyValue(268437774u) ?? 0;

        public int EffectSpellDid => DecalEffect?.GetInt32PropertyValue(268438963u) ?? 0;

        public long EffectSource => DecalEffect?.GetInt64PropertyValue(268437787u) ?? 0;

        public long EffectOriginator => DecalEffect?.GetInt64PropertyValue(268438002u) ?? 0;

        public float? Duration => DecalEffect?.GetFloatPropertyValue(268437767u);

        public double? ApplicationTimestamp => DecalEffect?.GetDoublePropertyValue(268437786u);

        /// <summary>
        /// Builds a new list on every call, so adding or removing items in it leaves the collection
        /// unchanged; it is null when DecalEffect or its Properties is null.
        /// </summary>
        public List<IProperty> Properties => DecalEffect?.Properties?.ToList();
    }
}
