/*
 * Decides whether a game entity matches a loot rule, and whether that rule's pickup conditions
 * hold for it. MatchesRule sends the rule's detection type to one matcher, which reads the weenie
 * type or ID, the name, or numeric keys in the entity's property collections. ConditionsSatisfied
 * then checks the gate, ground or chest, reward window, reaper, mythic, augment, treasure-kind and
 * low-mana conditions in a fixed order and stops at the first failure. The second overload runs
 * the same checks and writes one line per failure to a StringBuilder for tracing. The static table
 * of mythic container IDs is the only shared state.
 */
using Scooper.Assignment;
using Scooper.Combine;
using Scooper.Configuration;
using Scooper.Engine;
using Scooper.Core;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;

namespace Scooper.Rules;

/// <summary>
/// Structural item matching, condition evaluation, and property helpers
/// for the rule engine. Pure logic — no entity event handling or flow control.
/// </summary>
internal static class Matching
{
    /// <summary>
    /// Check whether an entity matches a structural rule definition.
    /// </summary>
    internal static bool MatchesRule(IEntity c, Rule f)
    {
        // Each detection type maps to exactly one matcher, and an unrecognised type never matches.
        // Composite and TypeAndName are built from the single-criterion matchers below.
        switch (f.DetectionType)
        {
            case RuleDetectionType.WeenieType: return MatchesWeenieType(c, f);
            case RuleDetectionType.WeenieId: return MatchesWeenieId(c, f);
            case RuleDetectionType.NamePattern: return MatchesNamePattern(c, f);
            case RuleDetectionType.SlotCount: return MatchesSlotCount(c, f);
            case RuleDetectionType.ExamEffect: return MatchesExamEffect(c, f);
            // ReaperBonus ignores the rule's lists and reads only the entity's own property.
            case RuleDetectionType.ReaperBonus: return MatchesReaperBonus(c);
            case RuleDetectionType.GuildXP: return c.IsGuildXP();
            case RuleDetectionType.Composite: return MatchesComposite(c, f);
            case RuleDetectionType.TypeAndName: return MatchesTypeAndName(c, f);
            default: return false;
        }
    }

    /// <summary>
    /// Check whether all conditions on a rule are met.
    /// </summary>
    internal static bool ConditionsSatisfied(IEntity c, IEntity f, Rule rule, CombineCycleState cycleState,
        GateContext gate, bool chestOpen, float lowSpThreshold = SpellPointThreshold.DefaultPercent)
    {
        // The gate is checked first; if it refuses, no other condition is evaluated.
        if (!GateCheck.IsGateAllowed(rule, gate))
            return false;

        // An owner ID of null or 0 counts as lying on the ground; any other owner means the item
        // sits inside something.
        bool fromGround = f.OwnerId == null || f.OwnerId == 0;
        if (rule.Condition_FromGround && !fromGround)
        {
            // A non-ground item still passes FromGround when the chest check accepts it, or when
            // the rule also asks for FromReward. Example: a rule with both flags and an item owned
            // by reward X skips this failure, and then passes below only if X is the current
            // reward.
            if (!ConditionEvaluator.IsItemInChest(rule, chestOpen) && !rule.Condition_FromReward)
                return false;
        }

        if (rule.Condition_FromReward)
        {
            var activeRewardId = cycleState.CurrentRewardId();
            // With no current reward ID, every FromReward rule fails, even for ground items.
            if (activeRewardId == null) return false;
            if (f.OwnerId != cycleState.CurrentRewardId()) return false;
        }

        if (rule.Condition_HasReaperEffect && !HasReaperBonus(f)) return false;

        // A mythic condition needs both a mythic container and a level that the rule does not
        // exclude.
        if (rule.Condition_HasMythicEffect)
        {
            if (!HasMythicProperties(f)) return false;
            if (!MatchesMythicLevel(f, rule)) return false;
        }

        // Dual-slot and single-slot augments share MatchesSlotColor, so colour exclusions apply
        // the same way to both.
        if (rule.Condition_HasDualSlotAugments)
        {
            if (!HasAugmentProperties(f)) return false;
            if (!MatchesSlotColor(f, rule)) return false;
        }

        if (rule.Condition_HasSingleSlotAugment)
        {
            if (!HasSingleSlotAugmentProperties(f)) return false;
            if (!MatchesSlotColor(f, rule)) return false;
        }

        if (rule.Condition_IsNamed && !IsNamedTreasure(f)) return false;
        if (rule.Condition_IsRandomGen && !IsRandomGenTreasure(f)) return false;
        // Low mana is checked against the first entity, c, while every other condition reads the
        // item, f.
        if (rule.Condition_OnlyWhenLowMana && !IsEntitySpellpointsLow(c, cycleState, lowSpThreshold))
            return false;

        // A rule with an allowed gate and no condition flags always reaches this line.
        return true;
    }

    /// <summary>
    /// Like <see cref="ConditionsSatisfied"/>, but records a per-condition trace into
    /// <paramref name="evaluationOutput"/> as each check resolves.
    /// </summary>
    internal static bool ConditionsSatisfied(IEntity c, IEntity f, Rule rule, CombineCycleState cycleState,
        GateContext gate, bool chestOpen, System.Text.StringBuilder evaluationOutput, float lowSpThreshold = SpellPointThreshold.DefaultPercent)
    {
        bool fromGround = f.OwnerId == null || f.OwnerId == 0;
        // DescribeGateAllowance returns both the text and the outcome. The text is appended even
        // when the gate allows, so every traced rule shows its gate result.
        string gateDescription = GateCheck.DescribeGateAllowance(rule, gate, out bool gateAllowed);

        evaluationOutput.AppendLine($"      {gateDescription}");
        if (!gateAllowed) return false;

        // This is the same FromGround exception as the silent overload (chest accepted or
        // FromReward also set), folded into one test.
        if (rule.Condition_FromGround && !fromGround && !ConditionEvaluator.IsItemInChest(rule, chestOpen)
            && !rule.Condition_FromReward)
        {
            // The owner is printed as 16 hex digits, along with the chest state text from
            // ConditionEvaluator.
            evaluationOutput.AppendLine($"      FAIL: Condition_FromGround (item is not on the ground, owned by 0x{f.OwnerId:X16}; Chest is {ConditionEvaluator.GetChestStateDescription(rule.ChestLoot, chestOpen)})");
            return false;
        }

        if (rule.Condition_FromReward)
        {
            // The reward checks mirror the silent overload, with a separate message for a missing
            // reward window and for a different owner.
            var activeRewardId = cycleState.CurrentRewardId();
            if (activeRewardId == null)
            {
                evaluationOutput.AppendLine($"      FAIL: Condition_FromReward (no reward window open)");
                return false;
            }
            if (f.OwnerId != cycleState.CurrentRewardId())
            {
                evaluationOutput.AppendLine($"      FAIL: Condition_FromReward (item not in open reward)");
                return false;
            }
        }

        // From here on, each condition keeps the same order as the silent overload, so both
        // overloads fail on the same check.
        if (rule.Condition_HasReaperEffect && !HasReaperBonus(f))
        {
            evaluationOutput.AppendLine($"      FAIL: Condition_HasReaperEffect (item has no reaper bonus)");
            return false;
        }
        if (rule.Condition_HasMythicEffect)
        {
            if (!HasMythicProperties(f))
            {
                evaluationOutput.AppendLine($"      FAIL: Condition_HasMythicEffect (item has no mythic effect)");
                return false;
            }
            if (!MatchesMythicLevel(f, rule))
            {
                evaluationOutput.AppendLine($"      FAIL: Condition_HasMythicEffect (mythic level is excluded)");
                return false;
            }
        }
        if (rule.Condition_HasDualSlotAugments)
        {
            if (!HasAugmentProperties(f))
            {
                evaluationOutput.AppendLine($"      FAIL: Condition_HasDualSlotAugments (item has no dual-slot augments)");
                return false;
            }
            if (!MatchesSlotColor(f, rule))
            {
                evaluationOutput.AppendLine($"      FAIL: Condition_HasDualSlotAugments (slot color is excluded)");
                return false;
            }
        }
        if (rule.Condition_HasSingleSlotAugment)
        {
            if (!HasSingleSlotAugmentProperties(f))
            {
                evaluationOutput.AppendLine($"      FAIL: Condition_HasSingleSlotAugment (item has no single-slot augment)");
                return false;
            }
            if (!MatchesSlotColor(f, rule))
            {
                evaluationOutput.AppendLine($"      FAIL: Condition_HasSingleSlotAugment (slot color is excluded)");
                return false;
            }
        }
        if (rule.Condition_IsNamed && !IsNamedTreasure(f))
        {
            evaluationOutput.AppendLine($"      FAIL: Condition_IsNamed (item is not named treasure)");
            return false;
        }
        if (rule.Condition_IsRandomGen && !IsRandomGenTreasure(f))
        {
            evaluationOutput.AppendLine($"      FAIL: Condition_IsRandomGen (item is not random-gen treasure)");
            return false;
        }
        if (rule.Condition_OnlyWhenLowMana && !IsEntitySpellpointsLow(c, cycleState, lowSpThreshold))
        {
            // When cycleState is null, the ?. comparison is false and the percentage message is
            // used. Otherwise, a positive restore count selects the SP message with 5 × (item
            // count + restore count + 3). Example: 2 items and 1 restore give 5 × 6 = 30.
            evaluationOutput.AppendLine(cycleState?.SpellPointRestoreCount > 0
                ? $"      FAIL: Condition_OnlyWhenLowMana (reaper {cycleState.SpellPointRestoreCount}: missing less than the {5 * (cycleState.SpellPointItemCount + cycleState.SpellPointRestoreCount + 3)} SP a soul restores)"
                : $"      FAIL: Condition_OnlyWhenLowMana (spell points not below {SpellPointThreshold.ClampPercent(lowSpThreshold):0.#}% of max)");
            return false;
        }
        return true;
    }

    /// <summary>Check weenie type detection.</summary>
    static bool MatchesWeenieType(IEntity c, Rule f)
    {
        // A null or empty list never matches, so a rule with no types configured cannot match by
        // type.
        if (f.WeenieTypes == null || f.WeenieTypes.Count == 0) return false;
        var wt = GetWeenieType(c);
        // An entity without the type property never matches.
        return wt.HasValue && f.WeenieTypes.Contains(wt.Value);
    }

    /// <summary>Check weenie ID detection.</summary>
    static bool MatchesWeenieId(IEntity c, Rule f)
    {
        if (f.WeenieIds == null || f.WeenieIds.Count == 0) return false;
        // An entity without a weenie ID never matches, even if the rule lists IDs.
        return c.WeenieId.HasValue && f.WeenieIds.Contains(c.WeenieId.Value);
    }

    /// <summary>Check name pattern detection.</summary>
    static bool MatchesNamePattern(IEntity c, Rule f)
    {
        // An empty pattern or an empty or null entity name never matches.
        if (string.IsNullOrEmpty(f.NamePattern)) return false;
        string name = c.Name ?? string.Empty;
        if (string.IsNullOrEmpty(name)) return false;
        // The pattern is split on '|' into alternatives, each trimmed, and the first that matches
        // wins. Example: "Scroll | Potion" in Contains mode matches "Potion of Healing". Empty
        // pieces such as those in "a||b" fail inside CheckNameMatch.
        foreach (string pattern in f.NamePattern.Split('|'))
        {
            if (CheckNameMatch(name, pattern.Trim(), f.NameMatchMode))
                return true;
        }
        return false;
    }

    /// <summary>Check slot count detection (dual-slot augment).</summary>
    static bool MatchesSlotCount(IEntity c, Rule f)
        => HasAugmentProperties(c);

    /// <summary>Check type+name detection (weenie ID, or weenie type and name pattern together).</summary>
    static bool MatchesTypeAndName(IEntity c, Rule f)
    {
        // An ID match alone is enough. Otherwise the type and the name must both match, so a name
        // pattern cannot widen a type match.
        if (MatchesWeenieId(c, f)) return true;
        return MatchesWeenieType(c, f) && MatchesNamePattern(c, f);
    }

    /// <summary>Check exam effect detection (mythic containers among the rule's weenie IDs).</summary>
    static bool MatchesExamEffect(IEntity c, Rule f)
        => HasMythicProperties(c, f.WeenieIds?.ToArray());

    /// <summary>Check composite detection (weenie type, weenie ID or name pattern).</summary>
    static bool MatchesComposite(IEntity c, Rule f)
    {
        // Any single criterion suffices, tried in the order type, ID, name.
        if (MatchesWeenieType(c, f)) return true;
        if (MatchesWeenieId(c, f)) return true;
        return MatchesNamePattern(c, f);
    }

    /// <summary>Check reaper bonus detection.</summary>
    static bool MatchesReaperBonus(IEntity c) => HasReaperBonus(c);

    /// <summary>
    /// All modes ignore case, and a null or unrecognised mode behaves as Exact.
    /// </summary>
    static bool CheckNameMatch(string name, string pattern, NameMatchMode? mode)
    {
        if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(pattern)) return false;
        switch (mode)
        {
            case NameMatchMode.Exact: return name.Equals(pattern, StringComparison.OrdinalIgnoreCase);
            case NameMatchMode.Contains: return name.Contains(pattern, StringComparison.OrdinalIgnoreCase);
            case NameMatchMode.StartsWith: return name.StartsWith(pattern, StringComparison.OrdinalIgnoreCase);
            case NameMatchMode.Wildcard:
            {
                // Escaping makes every character literal except '*', which becomes ".*", and the
                // result is anchored at both ends. Example: "Ring*" matches "Ring of Light" but
                // not "Gold Ring". A '?' stays literal.
                string regexPattern = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("\\*", ".*") + "$";
                return System.Text.RegularExpressions.Regex.IsMatch(name, regexPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            case NameMatchMode.WholeWord:
            {
                // The pattern must not touch a letter or digit on either side. Example: "Ring"
                // matches "Gold Ring" and "Ring," but not "Ringmail". Unlike \b, an underscore
                // counts as a boundary here.
                string wordBoundaryPattern = @"(?<![\p{L}\p{N}])" + System.Text.RegularExpressions.Regex.Escape(pattern) + @"(?![\p{L}\p{N}])";
                return System.Text.RegularExpressions.Regex.IsMatch(name, wordBoundaryPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            default: return name.Equals(pattern, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>Read weenie type from WeeniePropertyCollection (key 287).</summary>
    static WeenieType? GetWeenieType(IEntity c)
    {
        // A missing collection or missing property yields null, and the matchers treat null as no
        // match.
        var prop = c.WeeniePropertyCollection?.GetEnumProperty(287u);
        return prop != null ? (WeenieType)prop.UInt32Value!.Value : null;
    }

    /// <summary>Check DetailedProperties for reaper bonus key 268487967.</summary>
    internal static bool HasReaperBonus(IEntity c)
    {
        // Only a byte value of exactly 1 counts. An absent property gives null, which is not equal
        // to 1.
        var value = c.DetailedProperties?.GetBytePropertyValue(268487967u);
        return value == 1;
    }

    /// <summary>
    /// Check DetailedProperties for mythic container list key 268442989 — has any container,
    /// optionally any in the supplied IDs.
    /// </summary>
    internal static bool HasMythicProperties(IEntity c, uint[]? checkIds = null)
    {
        // A missing array or an array with no entries means the entity is not mythic.
        var detailedDict = c.DetailedProperties?.GetArrayProperty(268442989u);
        if (detailedDict == null || !detailedDict.PropertiesOrEmpty<IProperty>().Any())
        {
            return false;
        }

        // Each entry must carry a container ID under a child key; entries without one are skipped,
        // so an array of only such entries returns false.
        foreach (IPropertyCollection prop in detailedDict.PropertiesOrEmpty<IPropertyCollection>())
        {
            long? containerId = prop.GetInt32PropertyValue(268442990u);
            if (!containerId.HasValue) continue;
            // If checkIds not specified, any mythic container qualifies
            if (checkIds == null || checkIds.Length == 0) return true;
            // If checkIds specified, must match at least one of them
            if (checkIds.Contains((uint)containerId.Value)) return true;
        }
        return false;
    }

    /// <summary>
    /// Check whether a mythic item's item level is excluded per the rule flags.
    /// Returns true if the item level is NOT excluded (i.e., it passes the filter).
    /// </summary>
    private static bool MatchesMythicLevel(IEntity c, Rule f)
    {
        // With no level excluded, the check passes without reading any properties.
        if (!f.ExcludedMythic_Plus1 && !f.ExcludedMythic_Plus2 &&
            !f.ExcludedMythic_Plus3 && !f.ExcludedMythic_Plus4) return true;

        var detailedDict = c.DetailedProperties?.GetArrayProperty(268442989u);
        // A missing array passes here, because HasMythicProperties has already decided presence.
        if (detailedDict == null) return true;

        foreach (IPropertyCollection prop in detailedDict.PropertiesOrEmpty<IPropertyCollection>())
        {
            long? containerId = prop.GetInt32PropertyValue(268442990u);
            if (!containerId.HasValue) continue;

            // The first container found in an excluded row of MythicAnchorIds fails the item.
            // Example: with ExcludedMythic_Plus2 set, a container listed in row 1 returns false.
            // IDs in no row always pass.
            uint id = (uint)containerId.Value;
            if (f.ExcludedMythic_Plus1 && MythicAnchorIds[0].Contains(id)) return false;
            if (f.ExcludedMythic_Plus2 && MythicAnchorIds[1].Contains(id)) return false;
            if (f.ExcludedMythic_Plus3 && MythicAnchorIds[2].Contains(id)) return false;
            if (f.ExcludedMythic_Plus4 && MythicAnchorIds[3].Contains(id)) return false;
        }

        return true;
    }

    /// <summary>
    /// The slot array is read from the combined property collection. All three augment checks share
    /// this lookup, so they see the same slots.
    /// </summary>
    private static IArrayProperty? SlotPropertyList(IEntity c) => c.GetCombinedPropertyCollection()?.GetArrayProperty(268478348u);

    /// <summary>Check if entity has dual-slot augment (exactly 2 slot entries, or more than one filled slot).</summary>
    internal static bool HasAugmentProperties(IEntity c)
    {
        var propertyList = SlotPropertyList(c);
        if (propertyList == null)
        {
            return false;
        }

        // Exactly two entries count as dual-slot whether or not they are filled.
        if (propertyList.PropertiesOrEmpty<IProperty>().Count() == 2)
        {
            return true;
        }

        // With more than two entries, only slots whose bitfield is present and nonzero count, and
        // at least two must be filled. Example: three entries with two filled give true. Fewer
        // than two entries fall through to false.
        if (propertyList.PropertiesOrEmpty<IProperty>().Count() > 2)
        {
            var filledSlots = 0;
            foreach (var slot in propertyList.PropertiesOrEmpty<IArrayProperty>())
            {
                var type = slot.GetBitFieldProperty(268478337u);
                if (type != null && type.RawValue != 0)
                {
                    filledSlots++;
                }
            }
            return filledSlots > 1;
        }
        
        return false;
    }

    /// <summary>Check if entity has single-slot augment (exactly 1 slot entry, or exactly one filled slot).</summary>
    internal static bool HasSingleSlotAugmentProperties(IEntity c)
    {
        var propertyList = SlotPropertyList(c);
        if (propertyList == null)
        {
            return false;
        }

        // Exactly one entry counts as single-slot whether or not it is filled.
        if (propertyList.PropertiesOrEmpty<IProperty>().Count() == 1)
        {
            return true;
        }

        // With two or more entries, exactly one must be filled. Example: three entries with one
        // filled give true, while two filled give false. An item with two entries and one filled
        // passes both this check and the dual-slot check.
        if (propertyList.PropertiesOrEmpty<IProperty>().Count() > 1)
        {
            var filledSlots = 0;
            foreach (var slot in propertyList.PropertiesOrEmpty<IArrayProperty>())
            {
                var type = slot.GetBitFieldProperty(268478337u);
                if (type != null && type.RawValue != 0)
                {
                    filledSlots++;
                }
            }
            return filledSlots == 1;
        }

        return false;
    }

    /// <summary>Check if any slot color is excluded per rule flags. Returns true if slot color passes.</summary>
    static bool MatchesSlotColor(IEntity c, Rule f)
    {
        // With no colour excluded, the check passes without reading any slots.
        if (!f.ExcludedSlot_Colorless && !f.ExcludedSlot_Red && !f.ExcludedSlot_Yellow &&
            !f.ExcludedSlot_Blue && !f.ExcludedSlot_Orange && !f.ExcludedSlot_Purple &&
            !f.ExcludedSlot_Green) return true;

        var propertyList = SlotPropertyList(c);
        // A missing slot list passes; whether augments are present is decided by the Has… checks.
        if (propertyList == null) return true;

        // Any slot whose bitfield carries an excluded colour's flag (1–7, tested with HasEnumFlag)
        // fails the whole item. Slots without a bitfield are ignored.
        foreach (var p in propertyList.PropertiesOrEmpty<IArrayProperty>())
        {
            var type = p.GetBitFieldProperty(268478337u);
            if (type != null)
            {
                if (f.ExcludedSlot_Colorless && type.HasEnumFlag(1u)) return false;
                if (f.ExcludedSlot_Red && type.HasEnumFlag(2u)) return false;
                if (f.ExcludedSlot_Yellow && type.HasEnumFlag(3u)) return false;
                if (f.ExcludedSlot_Blue && type.HasEnumFlag(4u)) return false;
                if (f.ExcludedSlot_Orange && type.HasEnumFlag(5u)) return false;
                if (f.ExcludedSlot_Purple && type.HasEnumFlag(6u)) return false;
                if (f.ExcludedSlot_Green && type.HasEnumFlag(7u)) return false;
            }
        }
        return true;
    }

    /// <summary>Check if entity is a named treasure.</summary>
    internal static bool IsNamedTreasure(IEntity c)
    {
        // Named and random-gen both read the same enum key: 2 means named and 1 means random-gen,
        // so no item is both. Any other value or an absent key makes neither check pass.
        var loot = c.GetCombinedPropertyCollection()?.GetEnumProperty(268449458u);
        if (loot != null) return loot.UInt32Value.Value == 2;
        return false;
    }

    /// <summary>Check if entity is a random-gen treasure.</summary>
    internal static bool IsRandomGenTreasure(IEntity c)
    {
        var loot = c.GetCombinedPropertyCollection()?.GetEnumProperty(268449458u);
        if (loot != null) return loot.UInt32Value.Value == 1;
        return false;
    }

    /// <summary>Check whether the entity's spell points are below the threshold.</summary>
    internal static bool IsEntitySpellpointsLow(IEntity c, CombineCycleState? cycleState, float threshold = SpellPointThreshold.DefaultPercent)
    {
        // A null entity is never low, so a low-mana condition then always fails.
        if (c == null)
            return false;

        // The decision belongs to SpellPointThreshold.IsLow. Missing cycle state is passed as zero
        // restores and zero items.
        return SpellPointThreshold.IsLow(c.SpellPoints_Current, c.SpellPoints_Max,
            cycleState?.SpellPointRestoreCount ?? 0, cycleState?.SpellPointItemCount ?? 0, threshold);
    }

    /// <summary>Mythic container IDs for +1, +2, +3 and +4 items.</summary>
    private static readonly uint[][] MythicAnchorIds =
    {
        new uint[] { 1879209955u, 1879209956u, 1879209957u, 1879209958u, 1879209959u, 1879209960u, 1879209961u, 1879209963u, 1879211624u, 1879211625u, 1879211626u, 1879211627u, 1879211628u, 1879211629u, 1879211630u, 1879211631u },
        new uint[] { 1879209964u, 1879209965u, 1879209966u, 1879209967u, 1879209968u, 1879209969u, 1879209971u, 1879209973u, 1879211632u, 1879211633u, 1879211634u, 1879211635u, 1879211636u, 1879211637u, 1879211638u, 1879211639u },
        new uint[] { 1879209974u, 1879209975u, 1879209976u, 1879209977u, 1879209978u, 1879209979u, 1879209981u, 1879209982u, 1879211640u, 1879211641u, 1879211642u, 1879211643u, 1879211644u, 1879211645u, 1879211646u, 1879211647u },
        new uint[] { 1879209983u, 1879209984u, 1879209985u, 1879209986u, 1879209987u, 1879209988u, 1879211648u, 1879211649u },
    };
}
