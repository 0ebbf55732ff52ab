/*
 * Turns an adventure-log property tree into a quest report, reading flat values from the root node
 * and from four records found under it: difficulty, summary, adventure, and a rewards record held
 * under an unnamed key. Parse is the only public method. It cleans up the status and difficulty
 * text, works out the experience type, and builds the modifier list last. Modifiers come from two
 * sources in a fixed order: the four set entries in rewards first, then whatever CollectModifiers
 * finds by walking the whole tree. The class holds no state, so each call stands alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;

using PropertyNode = 죮.죶;

namespace 죗 {
    internal static class AdventureLogBridgeParser {
        /// <summary>
        /// Fixed keys that locate each value in the tree. LocationProperty and ArenaNumberProperty
        /// are each read from more than one record.
        /// </summary>
        private const uint LevelProperty = 0xAA3DFF5;
        private const uint QuestTypeProperty = 0x50AA9C;
        private const uint DifficultyTextProperty = 0xADC2C39;
        private const uint DifficultyRecordProperty = 0x30F1E70;
        private const uint LengthProperty = 0x667B490;
        private const uint StatusProperty = 0x58869A3;
        private const uint SummaryRecordProperty = 0x8A21629;
        private const uint AdventureRecordProperty = 0xC542BE0;
        private const uint AdventureTypeProperty = 0x2E3D3EC;
        private const uint DateCompletedProperty = 0x267A903;
        private const uint ScalingProperty = 0x369CE3C;
        private const uint ArenaNumberProperty = 0xA7BBE93;
        /// <summary>
        /// GetModifierKind matches these against a child's own key. Both VIP keys map to the same
        /// kind.
        /// </summary>
        private const uint VipBonusKey = 0x621F973;
        private const uint VipBonusAlternateKey = 0x73CA683;
        private const uint ShroudModKey = 0xBCC2263;
        private const uint GacModKey = 0x1ECCCE3;
        private const uint LcModKey = 0xA2A95BE;
        private const uint ModeratelyIncreasedBonusModKey = 0xE7D0203;
        private const uint SubscriptionModKey = 0xC37AD53;
        private const uint LevelXpModKey = 0x3D783D3;
        private const uint LowLevelModKey = 0x2309D9C;
        private const uint TierXpModKey = 0x8814DDB;
        /// <summary>
        /// When the bonus node found under a modifier carries this key, CreateModifier tags the
        /// modifier as PerfectCompletion in place of the report's experience type.
        /// </summary>
        private const uint PerfectCompletionKey = 0x37C1242;
        /// <summary>
        /// GAC and LC modifiers read their percent straight from these keys on the modifier node
        /// itself, and GAC also reads its level this way, with no bonus-node search.
        /// </summary>
        private const uint GacBonusPercentProperty = 0x19AB214;
        private const uint GacBonusLevelProperty = 0x37D63B3;
        private const uint LcBonusPercentProperty = 0x587C012;
        private const uint MinutesProperty = 0x1E3A8F3;
        private const uint SecondsProperty = 0x79842C3;
        private const uint ChainXpModifierProperty = 0x4862140;
        private const uint LocationProperty = 0x64A3240;
        private const uint NewXpRequiredProperty = 0x770544;
        private const uint NewLevelXpProperty = 0x8110684;
        private const uint QuestXpProperty = 0x3DBF634;
        private const uint ChainXpProperty = 0x7304224;
        private const uint AllegianceXpBonusProperty = 0xFA67F53;
        private const uint ShroudXpBonusProperty = 0x6CF1123;
        private const uint PlatinumEarnedProperty = 0x59A27B;
        private const uint ApEarnedProperty = 0xEC3CCDB;
        private const uint ArtifactBonusProperty = 0x752E224;
        private const uint EliteArtifactBonusProperty = 0xA62C2D4;
        private const uint LegendaryArtifactBonusProperty = 0x7A2D314;
        private const uint RelicArtifactBonusProperty = 0x5422C64;
        /// <summary>
        /// Set name and tier keys read from rewards. CollectModifiers skips the tier entries
        /// wherever it meets them and leaves them to AddSetModifier.
        /// </summary>
        private const uint PrimaryItemSetProperty = 0xF605EAB;
        private const uint SecondaryItemSetProperty = 0x6643D4B;
        private const uint PrimaryClassSetProperty = 0xC2E869B;
        private const uint SecondaryClassSetProperty = 0x641950B;
        private const uint ArrivalProperty = 0xF88088C;
        private const uint CardUpgradeUsedProperty = 0xF7F7DB3;
        private const uint PrimaryItemSetTierProperty = 0x676CB53;
        private const uint SecondaryItemSetTierProperty = 0x634B5C3;
        private const uint PrimaryClassSetTierProperty = 0x2994863;
        private const uint SecondaryClassSetTierProperty = 0x46A31C3;

        /// <summary>
        /// A null node gives null. Otherwise a report is always built, and any missing value is
        /// left as whatever the reads return. Title falls back to the node's own text when the
        /// caller passes no title.
        /// </summary>
        public static global::죛.좙? Parse(PropertyNode? node, string? title = null, string? url = null) {
            if (node == null) {
                return null;
            }

            // Each record is looked up once and passed to the later reads as is, even when absent,
            // so those reads run against a record that may be null rather than being skipped.
            PropertyNode? rewards = 줖.줅(node, 0xBEA3C13);
            PropertyNode? difficulty = 줖.줅(node, DifficultyRecordProperty);
            PropertyNode? summary = 줖.줅(node, SummaryRecordProperty);
            PropertyNode? adventure = 줖.줅(node, AdventureRecordProperty);
            // Status is cleaned up first, so the completion test sees "Completed" from input such
            // as "Status: Completed." The test ignores case and accepts only the two exact words.
            string? status = ParseStatus(node);
            bool isComplete = status != null && (status.Equals("Complete", StringComparison.OrdinalIgnoreCase)
                || status.Equals("Completed", StringComparison.OrdinalIgnoreCase));
            // Computed once and shared by QuestXpType and by every modifier built in
            // ParseModifiers.
            ExperienceType experienceType = ParseExperienceType(node);

            // Timestamp is the parse time in UTC, not a time taken from the tree. The arena number
            // is read from the difficulty record and falls back to the adventure record. The four
            // set names default to "None". The card-upgrade tier is read from the entry under the
            // arrival key, not from rewards. Awards uses Cast, which throws InvalidCastException
            // if an element is not an IExperienceAward.
            return new global::죛.좙 {
                Title = title ?? node.Text,
                Description = title ?? node.Text,
                Url = url,
                Timestamp = DateTime.UtcNow,
                Level = 줖.죗(node, LevelProperty),
                QuestType = 줖.죮(node, QuestTypeProperty),
                AdventureType = 줖.죮(node, AdventureTypeProperty),
                Difficulty = ParseDifficulty(node),
                QuestXpType = experienceType,
                Scaling = 줖.죮(difficulty, ScalingProperty),
                Length = 줖.죮(node, LengthProperty),
                Status = status,
                IsComplete = isComplete,
                DateCompleted = 줖.죭(node, DateCompletedProperty),
                ChainXpModifier = 줖.죮(summary, ChainXpModifierProperty),
                QuestLocation = 줖.죮(difficulty, LocationProperty),
                AdventureLocation = 줖.죮(adventure, LocationProperty),
                QuestArenaNumber = 줖.죮(difficulty, ArenaNumberProperty) ?? 줖.죮(adventure, ArenaNumberProperty),
                OverallDuration = ParseDuration(summary),
                NewXpRequired = 줖.죮(rewards, NewXpRequiredProperty),
                NewLevelXp = 줖.죮(rewards, NewLevelXpProperty),
                QuestXp = 줖.죮(rewards, QuestXpProperty),
                ChainXp = 줖.죮(rewards, ChainXpProperty),
                AllegianceXpBonus = 줖.죮(rewards, AllegianceXpBonusProperty),
                ShroudXpBonus = 줖.죮(rewards, ShroudXpBonusProperty),
                TotalPlatinumEarned = 줖.죭(rewards, PlatinumEarnedProperty),
                TotalApEarned = 줖.죭(rewards, ApEarnedProperty),
                Awards = 줖.줅(node).Cast<IExperienceAward>().ToList(),
                ArtifactBonus = ReadTallies(rewards, ArtifactBonusProperty),
                EliteArtifactBonus = ReadTallies(rewards, EliteArtifactBonusProperty),
                LegendaryArtifactBonus = ReadTallies(rewards, LegendaryArtifactBonusProperty),
                RelicArtifactBonus = ReadTallies(rewards, RelicArtifactBonusProperty),
                PrimaryItemSet = 줖.죁(rewards, PrimaryItemSetProperty) ?? "None",
                SecondaryItemSet = 줖.죁(rewards, SecondaryItemSetProperty) ?? "None",
                PrimaryClassSet = 줖.죁(rewards, PrimaryClassSetProperty) ?? "None",
                SecondaryClassSet = 줖.죁(rewards, SecondaryClassSetProperty) ?? "None",
                PrimaryItemSetTier = 줖.줐(rewards, PrimaryItemSetTierProperty),
                SecondaryItemSetTier = 줖.줐(rewards, SecondaryItemSetTierProperty),
                PrimaryClassSetTier = 줖.줐(rewards, PrimaryClassSetTierProperty),
                SecondaryClassSetTier = 줖.줐(rewards, SecondaryClassSetTierProperty),
                ArrivedAt = 줖.죭(node, ArrivalProperty),
                CardUpgradeUsedAt = 줖.줐(줖.줅(node, ArrivalProperty), CardUpgradeUsedProperty),
                Modifiers = ParseModifiers(node, rewards, experienceType),
            };
        }

        /// <summary>
        /// Order matters. "Legendary" is tested before "Epic", so text holding both gives
        /// LegendaryAchievement. Text holding neither counts as a Quest only when ParseDifficulty
        /// can map it to a DifficultyType name; otherwise the result is None.
        /// </summary>
        private static ExperienceType ParseExperienceType(PropertyNode? node) {
            string? text = 줖.죗(node, DifficultyTextProperty);
            if (text == null) {
                return ExperienceType.None;
            }
            if (text.Contains("Legendary", StringComparison.OrdinalIgnoreCase)) {
                return ExperienceType.LegendaryAchievement;
            }
            if (text.Contains("Epic", StringComparison.OrdinalIgnoreCase)) {
                return ExperienceType.EpicAchievement;
            }
            // Reuses ParseDifficulty, which reads the same difficulty text a second time.
            if (ParseDifficulty(node).HasValue) {
                return ExperienceType.Quest;
            }
            return ExperienceType.None;
        }

        /// <summary>
        /// Adds the set modifiers in the order primary item, secondary item, primary class,
        /// secondary class. The tree walk then appends the rest, starting at depth 0 from the root
        /// node, so list order follows this sequence.
        /// </summary>
        private static IReadOnlyList<IExperienceModifier> ParseModifiers(PropertyNode? node, PropertyNode? rewards, ExperienceType experienceType) {
            List<IExperienceModifier> modifiers = [];
            AddSetModifier(modifiers, rewards, PrimaryItemSetProperty, PrimaryItemSetTierProperty, ExperienceModifierKind.BoostSingleOut, experienceType);
            AddSetModifier(modifiers, rewards, SecondaryItemSetProperty, SecondaryItemSetTierProperty, ExperienceModifierKind.BoostChain, experienceType);
            AddSetModifier(modifiers, rewards, PrimaryClassSetProperty, PrimaryClassSetTierProperty, ExperienceModifierKind.BoostArtifact, experienceType);
            AddSetModifier(modifiers, rewards, SecondaryClassSetProperty, SecondaryClassSetTierProperty, ExperienceModifierKind.BoostShroud, experienceType);
            CollectModifiers(modifiers, node, experienceType, 0);
            return modifiers;
        }

        /// <summary>
        /// Adds a modifier only when rewards holds a set name under setKey. Unlike Parse, it uses
        /// no "None" default, so a missing set adds nothing. Value comes from the tier key, and
        /// BonusLevel from the first bonus node at or under the tier entry, or null when none is
        /// found within FindBonusNode's depth limit.
        /// </summary>
        private static void AddSetModifier(List<IExperienceModifier> modifiers, PropertyNode? rewards, uint setKey, uint tierKey, ExperienceModifierKind kind, ExperienceType experienceType) {
            string? source = 줖.죁(rewards, setKey);
            if (source == null) {
                return;
            }
            PropertyNode? bonusNode = FindBonusNode(줖.줅(rewards, tierKey), 0);
            modifiers.Add(new global::죛.좵 {
                Kind = kind,
                Source = source,
                Value = 줖.줐(rewards, tierKey),
                BonusLevel = bonusNode == null ? null : 줖.죮(bonusNode, 0x5D0),
                ExperienceType = experienceType,
            });
        }

        /// <summary>
        /// Depth-first walk over a node's keyed children, handled three ways. A child whose own key
        /// maps to a known kind becomes one modifier and is not descended into. An unrecognized
        /// child that holds a percent bonus becomes an Unknown modifier, also without descent. Any
        /// other child is searched recursively. The walk stops past depth 12, so levels 0 through
        /// 12 are visited, which bounds the recursion however deep the tree is.
        /// </summary>
        private static void CollectModifiers(List<IExperienceModifier> modifiers, PropertyNode? node, ExperienceType experienceType, int depth) {
            if (node?.Values == null || depth > 12) {
                return;
            }
            foreach (KeyValuePair<uint, PropertyNode?> entry in node.Values) {
                PropertyNode? child = entry.Value;
                // The skip test uses the dictionary key, while the kind below comes from the
                // child's own Key. That Key may be unset, in which case the child is treated as
                // unrecognized.
                if (child == null || IsSetTierKey(entry.Key)) {
                    continue;
                }
                ExperienceModifierKind? kind = child.Key.HasValue ? GetModifierKind(child.Key.Value) : null;
                if (kind == null) {
                    if (HasBonus(child)) {
                        if (CreateModifier(child, ExperienceModifierKind.Unknown, experienceType) is { } unnamed) {
                            modifiers.Add(unnamed);
                        }
                    } else {
                        CollectModifiers(modifiers, child, experienceType, depth + 1);
                    }
                    continue;
                }
                if (CreateModifier(child, kind.Value, experienceType) is { } modifier) {
                    modifiers.Add(modifier);
                }
            }
        }

        private static bool IsSetTierKey(uint key) {
            return key == PrimaryItemSetTierProperty || key == SecondaryItemSetTierProperty
                || key == PrimaryClassSetTierProperty || key == SecondaryClassSetTierProperty;
        }

        /// <summary>
        /// Any key outside this table gives null, which CollectModifiers treats as not a named
        /// modifier.
        /// </summary>
        private static ExperienceModifierKind? GetModifierKind(uint key) {
            return key switch {
                VipBonusKey or VipBonusAlternateKey => ExperienceModifierKind.VipBonus,
                ShroudModKey => ExperienceModifierKind.ShroudMod,
                GacModKey => ExperienceModifierKind.GACMod,
                LcModKey => ExperienceModifierKind.LCMod,
                ModeratelyIncreasedBonusModKey => ExperienceModifierKind.ModeratelyIncreasedBonusMod,
                SubscriptionModKey => ExperienceModifierKind.SubscriptionMod,
                LevelXpModKey => ExperienceModifierKind.LevelXpMod,
                LowLevelModKey => ExperienceModifierKind.LowLevelMod,
                TierXpModKey => ExperienceModifierKind.TierXpMod,
                _ => null,
            };
        }

        /// <summary>
        /// GAC and LC modifiers keep their text whole and read their percent from their own fixed
        /// keys. Every other kind finds the first bonus node at or below the modifier node, removes
        /// that node's text from the source text, and reads percent and level from it. With no
        /// bonus node within depth 6, percent and level are null and the caller's experience type
        /// is kept.
        /// </summary>
        private static global::죛.좵 CreateModifier(PropertyNode? node, ExperienceModifierKind kind, ExperienceType experienceType) {
            if (kind == ExperienceModifierKind.GACMod) {
                return new global::죛.좵 {
                    Kind = kind,
                    Source = GetModifierText(node, null),
                    BonusPercent = ReadPercent(node, GacBonusPercentProperty),
                    BonusLevel = 줖.죮(node, GacBonusLevelProperty),
                    ExperienceType = experienceType,
                };
            }
            if (kind == ExperienceModifierKind.LCMod) {
                return new global::죛.좵 {
                    Kind = kind,
                    Source = GetModifierText(node, null),
                    BonusPercent = ReadPercent(node, LcBonusPercentProperty),
                    ExperienceType = experienceType,
                };
            }
            PropertyNode? bonusNode = FindBonusNode(node, 0);
            return new global::죛.좵 {
                Kind = kind,
                Source = GetModifierText(node, bonusNode),
                BonusPercent = bonusNode == null ? null : ReadPercent(bonusNode, 0x4A67A64),
                BonusLevel = bonusNode == null ? null : 줖.죮(bonusNode, 0x5D0),
                ExperienceType = bonusNode?.Key == PerfectCompletionKey ? ExperienceType.PerfectCompletion : experienceType,
            };
        }

        /// <summary>
        /// Looks only at the node and its direct children, and only for the percent key 0x4A67A64.
        /// A child holding just the level key does not count here, though FindBonusNode would
        /// accept it.
        /// </summary>
        private static bool HasBonus(PropertyNode? node) {
            if (node?.Values == null) {
                return false;
            }
            if (줖.줅(node, 0x4A67A64) != null) {
                return true;
            }
            foreach (PropertyNode? child in node.Values.Values) {
                if (child?.Values != null && 줖.줅(child, 0x4A67A64) != null) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pre-order search: the node is tested before its children, children are tried in the
        /// enumeration order of Values, and the first match wins. Either bonus key qualifies. Null
        /// nodes, nodes without values, and anything more than 6 levels below the start give null.
        /// </summary>
        private static PropertyNode? FindBonusNode(PropertyNode? node, int depth) {
            if (node?.Values == null || depth > 6) {
                return null;
            }
            if (줖.줅(node, 0x4A67A64) != null || 줖.줅(node, 0x5D0) != null) {
                return node;
            }
            foreach (PropertyNode? child in node.Values.Values) {
                PropertyNode? found = FindBonusNode(child, depth + 1);
                if (found != null) {
                    return found;
                }
            }
            return null;
        }

        // Display text for a modifier: its own text with the bonus node's text removed.
        private static string? GetModifierText(PropertyNode? node, PropertyNode? bonusNode) {
            string? text = 줖.줅(node?.Text);
            if (text == null) {
                return null;
            }
            string? bonusText = 줖.줅(bonusNode?.Text);
            // Only the first ordinal occurrence of the bonus text is removed. For "Tier Bonus
            // +10%" with bonus text "+10%", trimming then leaves "Tier Bonus".
            if (bonusText != null) {
                int index = text.IndexOf(bonusText, StringComparison.Ordinal);
                if (index >= 0) {
                    text = text.Remove(index, bonusText.Length);
                }
            }
            // A remainder that is all whitespace becomes null rather than an empty string.
            text = text.Trim();
            return text.Length == 0 ? null : text;
        }

        /// <summary>
        /// A double is rounded to two places with Math.Round's default round-to-even midpoint rule,
        /// so 0.125 becomes 0.12. A long is returned unchanged. Any other value type, int included,
        /// gives null, as does a missing key.
        /// </summary>
        private static double? ReadPercent(PropertyNode? node, uint key) {
            PropertyNode? value = 줖.줅(node, key);
            if (value == null) {
                return null;
            }
            return value.Value switch {
                double number => Math.Round(number, 2),
                long whole => whole,
                _ => null,
            };
        }

        /// <summary>
        /// Copies the entries into a new list. Each element must implement IPlayerTally, because
        /// Cast throws InvalidCastException otherwise.
        /// </summary>
        private static IReadOnlyList<IPlayerTally> ReadTallies(PropertyNode? node, uint key) {
            return [.. 줖.죗(줖.줅(node, key)).Cast<IPlayerTally>()];
        }

        /// <summary>
        /// Removes "Epic" anywhere in the text, ignoring case, then trims, so "Epic Hard" becomes
        /// "Hard" before being matched against DifficultyType names without regard to case. Text
        /// that was only "Epic" becomes empty and gives null. Enum.TryParse also accepts numeric
        /// strings such as "2".
        /// </summary>
        private static DifficultyType? ParseDifficulty(PropertyNode? node) {
            string? text = 줖.죗(node, DifficultyTextProperty);
            if (text == null) {
                return null;
            }

            text = text.Replace("Epic", string.Empty, StringComparison.OrdinalIgnoreCase).Trim();
            // The misspelling "Causal" is accepted as "Casual".
            if (text.Equals("Causal", StringComparison.OrdinalIgnoreCase)) {
                text = "Casual";
            }

            return Enum.TryParse(text, ignoreCase: true, out DifficultyType difficulty) ? difficulty : null;
        }

        /// <summary>
        /// Input such as "Status: Completed. Rewards" gives "Completed": the prefix is dropped
        /// ignoring case, everything from the first dot on is cut off, and the rest is trimmed. An
        /// empty result becomes null.
        /// </summary>
        private static string? ParseStatus(PropertyNode? node) {
            string? text = 줖.죗(node, StatusProperty);
            if (text == null) {
                return null;
            }

            if (text.StartsWith("Status:", StringComparison.OrdinalIgnoreCase)) {
                text = text["Status:".Length..];
            }

            int dot = text.IndexOf('.');
            if (dot >= 0) {
                text = text[..dot];
            }

            text = text.Trim();
            return text.Length == 0 ? null : text;
        }

        /// <summary>
        /// Returns null only when both parts are missing. A missing part counts as zero, so 4
        /// minutes with no seconds gives 00:04:00. The TimeSpan constructor carries overflow into
        /// the next unit, so 90 seconds becomes 1 minute 30 seconds.
        /// </summary>
        private static TimeSpan? ParseDuration(PropertyNode? node) {
            int? minutes = 줖.죮(node, MinutesProperty);
            int? seconds = 줖.죮(node, SecondsProperty);
            return minutes == null && seconds == null ? null : new TimeSpan(0, minutes ?? 0, seconds ?? 0);
        }
    }
}
