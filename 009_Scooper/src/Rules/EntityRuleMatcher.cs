/*
 * Picks the first enabled loot rule, in sort order, that an item satisfies and that also puts the
 * item within pickup range. Match sends each rule through Matches, which runs the posture,
 * detection, recipient, ownership and collection-state checks in turn. It then applies the
 * receptivity check, probes the item's route with RouteProber and tests range with RangeMatcher.
 * Only the first rule that passes all of these produces a RuleMatch, and later rules are not
 * examined. The out flag tells apart an item that a rule accepted but that lay out of range from
 * one that no rule accepted.
 */
using Scooper.Assignment;
using Scooper.Configuration;
using Scooper.Core;
using Scooper.Engine;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;

namespace Scooper.Rules;

/// <summary>
/// Finds the first loot rule that matches a live entity.
/// </summary>
internal static class EntityRuleMatcher
{
    /// <summary>
    /// Returns false at the first failing check, so the posture and detection tests run before the
    /// recipient and ownership lookups. Every check must pass for true.
    /// </summary>
    internal static bool Matches( IEntity player, IEntity item, Rule rule, GateClass gateClass, uint? collectionState,
                                 RuleOptions ruleOptions, IDdoGameDataProvider entityResolver, CharacterConfig settings,
                                 EntitySourceData sourceData )
    {
        if ( !DetectionMatcher.MatchesPosture( item, rule ) )
            return false;

        if ( !DetectionMatcher.Matches( player, item, rule, ruleOptions, sourceData, settings.LootFromChests,
                                        settings.LowManaPercent ) )
            return false;

        // This test and the owned-container test below do not depend on the rule, so an item they
        // reject is rejected for every rule.
        if ( RouteProber.IsForOtherRecipient( item, player.InstanceId ) )
            return false;

        if ( RouteProber.IsOwnedContainer( item ) )
            return false;

        if ( !GateClassification.IsGateAllowed( gateClass, rule, collectionState ) )
            return false;

        return true;
    }

    /// <summary>
    /// Builds the rule list from settings on every call and discards the out flag. Callers that
    /// want the flag, or that reuse one ordered list, call the other overload.
    /// </summary>
    internal static RuleMatch? Match( IEntity player, IEntity item, GateClass gateClass, uint? collectionState,
                                      RuleOptions ruleOptions, CharacterConfig settings, IDdoGameDataProvider entityResolver,
                                      EntitySourceData sourceData )
    {
        bool hasMatchingRule;

        return Match( player, item, gateClass, collectionState, ruleOptions, settings, entityResolver, sourceData,
                      GetEnabledRulesForMatching( settings ), out hasMatchingRule );
    }

    internal static RuleMatch? Match( IEntity player, IEntity item, GateClass gateClass, uint? collectionState,
                                      RuleOptions ruleOptions, CharacterConfig settings, IDdoGameDataProvider entityResolver,
                                      EntitySourceData sourceData, IReadOnlyList<Rule> orderedRules,
                                      out bool hasMatchingRule )
    {
        // Set before the loop so it stays false when the list is empty or no rule passes both the
        // rule and receptivity checks.
        hasMatchingRule = false;

        // Computed once outside the loop because it depends only on the item, not on the rule.
        bool bindableReward = CorpseLootItemFilter.IsBindableReward( item.GetCombinedPropertyCollection() );
        bool fromOwnedContainer = false;
        {
            ulong owner = item.OwnerId ?? 0UL;
            
            // A missing or zero owner never counts, so a zero PersonalContainerId cannot match an
            // unowned item.
            fromOwnedContainer = owner != 0 && owner == ruleOptions.PersonalContainerId;
        }

        foreach ( Rule rule in orderedRules )
        {
            if ( !Matches( player, item, rule, gateClass, collectionState, ruleOptions, entityResolver, settings,
                           sourceData ) )
                continue;

            if ( !LootOverrideRules.Permits( rule, settings.LootFromChests, settings.LootBindableItems, bindableReward,
                                                    fromOwnedContainer ) )
                continue;

            // Set before the range test. If every accepting rule fails on range, the method
            // returns null with this flag true, meaning a rule wanted the item but it was out of
            // reach.
            hasMatchingRule = true;

            // Probed per rule because the probe's UsablePickupRange is taken from the rule.
            RouteProbe probe = RouteProber.Probe( player, item, rule, ruleOptions, entityResolver );
            bool nonReceptive = LootOverrideRules.AllowsChestOrAlways( rule, settings.LootFromChests );
            // A nonzero RewardContainerId sets this only for an item that sits in that container.
            bool treatAsHeld = ruleOptions.RewardContainerId is { } rewardContainerId && rewardContainerId != 0 &&
                               ( item.OwnerId ?? 0UL ) == rewardContainerId;

            if ( !RangeMatcher.WithinRange( probe, rule, nonReceptive, treatAsHeld, settings.DefaultPickupRange ) )
                continue;

            return new RuleMatch
                   {
                       MatchedRule = true,
                       RuleName = rule.Name,
                       AlwaysPickup = rule.AlwaysPickup,
                       LootFromChests = LootOverrideRules.AllowsChest( rule, settings.LootFromChests ),
                       LootBindableItems = LootOverrideRules.AllowsBound( rule, settings.LootBindableItems ),
                       AllowsNonReceptive = rule.AllowsNonReceptive,
                       Probe = probe
                   };
        }

        return null;
    }

    /// <summary>
    /// Disabled rules are dropped before sorting, and OrderBy is stable, so rules that share a
    /// SortOrder keep their order from settings.Rules.
    /// </summary>
    internal static List<Rule> GetEnabledRulesForMatching( CharacterConfig settings )
    {
        return settings.Rules
                       .Where( r => r.Enabled )
                       .OrderBy( r => r.SortOrder )
                       .ToList();
    }
}
