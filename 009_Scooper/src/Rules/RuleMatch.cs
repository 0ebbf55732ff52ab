/*
 * Carries the first rule that accepted an item, the chest and bindable permissions resolved for
 * that rule against settings, and the route probe measured for it.
 */
using Scooper.Assignment;

namespace Scooper.Rules;

/// <summary>
/// The outcome of matching an entity against the loot rules.
/// </summary>
internal class RuleMatch
{
    public bool MatchedRule { get; set; }

    public string RuleName { get; set; } = string.Empty;

    public bool AlwaysPickup { get; set; }

    public bool LootFromChests { get; set; }

    public bool LootBindableItems { get; set; }

    public bool AllowsNonReceptive { get; set; }

    public RouteProbe Probe { get; set; }
}
