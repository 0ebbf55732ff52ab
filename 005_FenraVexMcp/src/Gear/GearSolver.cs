using System.Linq;

namespace FenraVex.Mcp.Gear;

/// <summary>
/// Deterministic branch-and-bound optimiser for gear placement. It decides which items go where, lets the
/// objective fill each placed item's augment sockets with the best fitting gems, and reports the achieved
/// total.
///
/// The search runs against a deadline and returns the best placement found when time runs out. A greedy
/// placement seeds the incumbent, and per-slot upper bounds prune subtrees that cannot beat it.
/// </summary>
public static class GearSolver
{
    // -- SINGLE-STAT interface -----------------------------------------------------------------------
    //
    // Without an explicit augment graph the permissive graph is used.
    public static SolveOutcome SolveSingleStat(IReadOnlyList<Candidate> candidates, string stat, DateTime deadlineUtc)
        => SolveSingleStat(candidates, stat, deadlineUtc, AugmentGraph.Permissive);

    public static SolveOutcome SolveSingleStat(IReadOnlyList<Candidate> candidates, string stat, DateTime deadlineUtc,
                                               AugmentGraph? graph)
    {
        // A null graph falls back to the permissive graph, as in the overload above.
        graph ??= AugmentGraph.Permissive;
        // Socketed items stay candidates even without the stat, because a gem can still supply it.
        var gear = candidates.Where(c => !c.IsGem && c.Slots.Count > 0
            && (c.Stats.Any(s => s.Stat == stat) || c.AugmentColors.Count > 0)).ToList();
        // Slots keep the order of EquipSlots.All, which fixes the search order and keeps results
        // deterministic.
        var slots = EquipSlots.All.Where(s => gear.Any(g => g.Slots.Contains(s))).ToArray();

        var incumbent = Greedy(candidates, gear, slots, stat, graph);
        var slotBestRemaining = SlotUpperBounds(candidates, gear, slots, stat, graph);
        var current = new List<Placement>();

        void Search(int i)
        {
            // On timeout the search just stops; the best placement so far, at worst the greedy
            // seed, is returned.
            if (DateTime.UtcNow >= deadlineUtc) return;
            if (i == slots.Length)
            {
                var val = Objective(current, candidates, stat, graph);
                if (val > incumbent.Value) incumbent = new SolveOutcome { Value = val, Placements = Clone(current) };
                return;
            }
            var bound = Objective(current, candidates, stat, graph);
            // The bound is the current objective plus the best each remaining slot could add
            // alone; because same-type values take the maximum rather than summing, the real gain
            // from remaining slots never exceeds this sum.
            for (int k = i; k < slots.Length; k++) bound += slotBestRemaining[k];
            // Ties are pruned, so an equal-valued placement never replaces the greedy seed.
            if (bound <= incumbent.Value) return;

            // The empty branch is explored first, so the search also reaches placements that leave
            // a slot unused.
            Search(i + 1);                         // leave this slot empty (branch lower bound)
            var slot = slots[i];
            foreach (var g in gear.Where(g => g.Slots.Contains(slot) && !current.Any(p => p.ItemId == g.Id)))
            {
                current.Add(new Placement { Slot = slot, ItemId = g.Id, ItemName = g.Name, Gems = new() });
                Search(i + 1);
                current.RemoveAt(current.Count - 1);
            }
        }

        Search(0);
        return incumbent;
    }

    // -- BASKET solve --------------------------------------------------------------------------------
    //
    // Scores a set of weighted goals — any mix of stat and effect entries. Required effects must be
    // covered by the placement; a placement that misses one is never accepted.
    /// <summary>
    /// Solves the basket against the deadline. <paramref name="optimal"/> is true only when the search
    /// finished before the deadline; <paramref name="gap"/> is the relative distance of the result from the
    /// total basket weight when it did not.
    /// </summary>
    public static SolveOutcome SolveBasket(IReadOnlyList<Candidate> candidates, IReadOnlyList<PriorityEntry> basket,
                                           BasketWeights weights, DateTime deadlineUtc, AugmentGraph? graph,
                                           out bool optimal, out double gap)
    {
        graph ??= AugmentGraph.Permissive;
        var statEntries   = basket.Where(e => e.Kind == EntryKind.Stat).ToList();
        var effectEntries = basket.Where(e => e.Kind == EntryKind.Effect).ToList();
        var requiredEffects = effectEntries.Where(e => e.Required).Select(e => e.Target).Distinct().ToList();
        var byId = candidates.ToDictionary(c => c.Id);

        // A candidate is relevant if it contributes any wanted stat OR any wanted effect, or if it has
        // augment sockets that gems could fill.
        var gear = candidates.Where(c => !c.IsGem && c.Slots.Count > 0
            && (statEntries.Any(se => c.Stats.Any(s => s.Stat == se.Target)) || effectEntries.Any(ee => c.Effects.Contains(ee.Target)) || c.AugmentColors.Count > 0)).ToList();
        var slots = EquipSlots.All.Where(s => gear.Any(g => g.Slots.Contains(s))).ToArray();

        // PRECOMPUTED, per required effect: the set of slots on which SOME served gear item can carry it.
        // The objective alone cannot prove a subtree infeasible for a required effect, so this lets the
        // search cut a branch as soon as no remaining slot could still supply it. Computed once over `gear`,
        // not per node.
        var effectSlots = new Dictionary<string, HashSet<EquipSlot>>(StringComparer.Ordinal);
        foreach (var eff in requiredEffects)
        {
            var set = new HashSet<EquipSlot>();
            foreach (var g in gear.Where(g => g.Effects.Contains(eff)))
                foreach (var s in g.Slots) set.Add(s);
            effectSlots[eff] = set;
        }

        var slotOpt  = BasketSlotUpperBounds(candidates, gear, slots, statEntries, effectEntries, weights, graph);
        var totalNormWeight = weights.TotalWeight();
        var incumbent = GreedyBasket(candidates, byId, gear, slots, statEntries, requiredEffects, weights, graph);
        // A greedy seed that misses a required effect is marked as negative infinity, so any
        // feasible placement found later replaces it and pruning stays off until then.
        var incumbentValid = RequiredSatisfied(incumbent.Placements, byId, requiredEffects);
        if (!incumbentValid)
            incumbent = new SolveOutcome { Value = double.NegativeInfinity, Placements = incumbent.Placements };
        var current = new List<Placement>();
        var completed = true;

        void Search(int i)
        {
            // The flag records that the search was cut short, which makes the reported result
            // non-optimal.
            if (DateTime.UtcNow >= deadlineUtc) { completed = false; return; }
            if (i == slots.Length)
            {
                if (!RequiredSatisfied(current, byId, requiredEffects)) return;
                var val = ScoreBasket(current, candidates, statEntries, effectEntries, byId, weights, graph);
                if (val > incumbent.Value)
                {
                    incumbent = new SolveOutcome { Value = val, Placements = Clone(current) };
                    incumbentValid = true;
                }
                return;
            }

            // Every required effect not yet covered must still be reachable on one of the remaining slots.
            foreach (var eff in requiredEffects)
            {
                // An effect already covered by a placed item needs no further check.
                if (current.Any(p => byId[p.ItemId].Effects.Contains(eff))) continue;
                bool reachable = false;
                // Coverage can only come from slots at index i or later, since earlier slots are
                // already decided.
                for (int k = i; k < slots.Length && !reachable; k++)
                    if (effectSlots.TryGetValue(eff, out var set) && set.Contains(slots[k])) reachable = true;
                if (!reachable) return;
            }

            // Score pruning waits for a valid incumbent; comparing against negative infinity would
            // never prune anyway.
            if (incumbentValid)
            {
                var bound = ScoreBasket(current, candidates, statEntries, effectEntries, byId, weights, graph);
                for (int k = i; k < slots.Length; k++) bound += slotOpt[k];
                if (bound <= incumbent.Value) return;
            }

            Search(i + 1);                         // leave this slot empty
            var slot = slots[i];
            foreach (var g in gear.Where(g => g.Slots.Contains(slot) && !current.Any(p => p.ItemId == g.Id)))
            {
                current.Add(new Placement { Slot = slot, ItemId = g.Id, ItemName = g.Name, Gems = new() });
                Search(i + 1);
                current.RemoveAt(current.Count - 1);
            }
        }

        Search(0);
        optimal = completed;

        // No feasible placement was found: the value is reported as 0 with the greedy placements,
        // and the gap is 1 unless the search finished and proved none exists.
        if (incumbent.Value == double.NegativeInfinity)
        {
            incumbent = new SolveOutcome { Value = 0, Placements = incumbent.Placements };
            gap = optimal ? 0 : 1;
            return incumbent;
        }

        // Example: total weight 10 and result 7.5 give a gap of 0.25; a result above the total is
        // clamped to 0, and a zero total weight gives 0.
        gap = optimal || totalNormWeight <= 0 ? 0 : Math.Max(0, (totalNormWeight - incumbent.Value) / totalNormWeight);
        return incumbent;
    }


    /// <summary>
    /// Score a complete placement set against the basket, normalising each stat entry by its own normaliser and
    /// then applying the weight. A stat uses the same per-type best-value logic as the single-stat objective;
    /// an effect contributes its full weight once and only once.
    /// </summary>
    static double ScoreBasket(IReadOnlyList<Placement> placed, IReadOnlyList<Candidate> candidates,
                              IReadOnlyList<PriorityEntry> statEntries, IReadOnlyList<PriorityEntry> effectEntries,
                              Dictionary<long, Candidate> byId, BasketWeights weights, AugmentGraph graph)
    {
        double total = 0;
        // One gem a socket for the whole basket: the result's own fitting picks them, and every stat counts those.
        var fitted = ResultBuilder.AssignGems(placed, byId, candidates, statEntries, weights, graph);
        foreach (var p in placed) p.Gems = fitted.TryGetValue(p, out var gems) ? gems.Select(g => g.Id).ToList() : new();
        foreach (var se in statEntries)
        {
            var raw = Objective(placed, candidates, se.Target, graph, keepGems: true);
            var norm = weights.Normalizer(se.Target);
            // A non-positive normaliser makes the stat count nothing instead of dividing by zero
            // or flipping sign.
            var frac = norm > 0 ? raw / norm : 0.0;
            total += weights.Weight(se) * frac;
        }
        foreach (var ee in effectEntries)
            if (placed.Any(p => byId[p.ItemId].Effects.Contains(ee.Target))) total += weights.Weight(ee);
        return total;
    }


    /// <summary>
    /// Per-slot upper bound for the basket: for every stat entry the slot's single-stat upper bound, normalised
    /// and weighted, plus the full weight of every effect entry that some gear item able to occupy the slot
    /// carries. Summing these over the remaining slots never under-estimates what they can add.
    /// </summary>
    static double[] BasketSlotUpperBounds(IReadOnlyList<Candidate> candidates, IReadOnlyList<Candidate> gear,
                                          EquipSlot[] slots, IReadOnlyList<PriorityEntry> statEntries,
                                          IReadOnlyList<PriorityEntry> effectEntries, BasketWeights weights, AugmentGraph graph)
    {
        var upper = new double[slots.Length];
        foreach (var se in statEntries)
        {
            var norm = weights.Normalizer(se.Target);
            // This matches ScoreBasket, which also scores such a stat as 0, so the bound stays in
            // step with the score.
            if (norm <= 0) continue; // non-positive normaliser: no basket contribution, leave bound at 0
            var gearUb = SlotUpperBounds(candidates, gear, slots, se.Target, graph);
            for (int i = 0; i < slots.Length; i++) upper[i] += weights.Weight(se) * (gearUb[i] / norm);
        }
        for (int i = 0; i < slots.Length; i++)
        {
            double harvest = 0;
            foreach (var ee in effectEntries)
            {
                // Effect weight is counted on every slot that could carry the effect, so the bound
                // may over-count it but never under-count.
                if (gear.Any(g => g.Slots.Contains(slots[i]) && g.Effects.Contains(ee.Target))) harvest += weights.Weight(ee);
            }
            upper[i] += harvest;
        }
        return upper;
    }


    static bool RequiredSatisfied(IReadOnlyList<Placement> placed, Dictionary<long, Candidate> byId, IReadOnlyList<string> requiredEffects)
    {
        foreach (var eff in requiredEffects)
            if (!placed.Any(p => byId[p.ItemId].Effects.Contains(eff))) return false;
        return true;
    }


    /// <summary>
    /// Greedy seed for the basket solve: first cover each required effect with the first gear item that provides
    /// it and still has a free slot, then fill the remaining slots by weighted stat value. Only the stat entries
    /// are scored for the seed.
    /// </summary>
    static SolveOutcome GreedyBasket(IReadOnlyList<Candidate> candidates, Dictionary<long, Candidate> byId,
                                     IReadOnlyList<Candidate> gear, EquipSlot[] slots,
                                     IReadOnlyList<PriorityEntry> statEntries, IReadOnlyList<string> requiredEffects,
                                     BasketWeights weights, AugmentGraph graph)
    {
        var filled = new HashSet<EquipSlot>();
        var placed = new List<Placement>();

        // Phase 1: required effects.
        foreach (var eff in requiredEffects)
        {
            // An effect that an item already placed here carries needs no second item.
            if (placed.Any(p => byId[p.ItemId].Effects.Contains(eff))) continue;
            Candidate? bestG = null;
            EquipSlot bestS = EquipSlot.Head;
            foreach (var g in gear.Where(g => g.Effects.Contains(eff)))
            {
                EquipSlot? free = null;
                foreach (var s in g.Slots) if (!filled.Contains(s)) { free = s; break; }
                // Only the first matching item with a free slot is kept; later items are never
                // preferred.
                if (free is not null && bestG is null)
                {
                    bestG = g; bestS = free.Value;
                }
            }
            // An effect that no item can cover on a free slot is skipped here; the resulting seed
            // then fails the required check.
            if (bestG is null) continue;
            filled.Add(bestS);
            placed.Add(new Placement { Slot = bestS, ItemId = bestG.Id, ItemName = bestG.Name, Gems = new() });
        }

        // Phase 2: fill remaining slots by weighted stat value.
        foreach (var slot in slots.Where(sl => !filled.Contains(sl)))
        {
            Candidate? best = null;
            double bestV = 0;
            foreach (var g in gear.Where(g => g.Slots.Contains(slot) && !placed.Any(p => p.ItemId == g.Id)))
            {
                double v = 0;
                foreach (var se in statEntries)
                    v += weights.Weight(se) * g.Stats.Where(s => s.Stat == se.Target).Select(s => s.Value).DefaultIfEmpty(0).Max();
                // The first item always wins when every value is 0, so a slot gets filled even
                // when nothing adds value.
                if (best is null || v > bestV)
                {
                    best = g; bestV = v;
                }
            }
            if (best is null) continue;
            filled.Add(slot);
            placed.Add(new Placement { Slot = slot, ItemId = best.Id, ItemName = best.Name, Gems = new() });
        }

        // Effect entries are left out of the seed score, so it may understate the seed's true
        // basket score.
        var score = ScoreBasket(placed, candidates, statEntries, new List<PriorityEntry>(), byId, weights, graph);
        return new SolveOutcome { Value = score, Placements = placed };
    }

    static double[] SlotUpperBounds(IReadOnlyList<Candidate> candidates, IReadOnlyList<Candidate> gear, EquipSlot[] slots, string stat, AugmentGraph graph)
    {
        // Gems are bounded through the same colour and slot checks the objective uses, so the bound never
        // promises a socket value the objective refuses to grant.
        var gems = candidates.Where(c => c.IsGem && c.GemCategory != null && c.Stats.Any(s => s.Stat == stat)).ToList();
        var upper = new double[slots.Length];
        for (int i = 0; i < slots.Length; i++)
        {
            var slotGear = gear.Where(g => g.Slots.Contains(slots[i])).ToList();
            double bestGear = slotGear.Select(g => g.Stats.Where(s => s.Stat == stat).Sum(s => s.Value)).DefaultIfEmpty(0).Max();
            double bestGem = 0;
            foreach (var g in slotGear)
            {
                double itemGems = 0;
                foreach (var color in g.AugmentColors)
                {
                    // A gem counts toward the bound only if it fits the colour and reaches the
                    // slot, the same tests Objective applies; used-gem limits are ignored, which
                    // can only raise the bound.
                    double v = gems.Where(gm => graph.CategoryFits(gm.GemCategory, color) && graph.ColorReachesSlot(gm.GemCategory, slots[i]))
                                   .Select(gm => gm.Stats.Where(s => s.Stat == stat).Sum(s => s.Value))
                                   .DefaultIfEmpty(0).Max();
                    itemGems += v;
                }
                if (itemGems > bestGem) bestGem = itemGems;
            }
            // Per-item line sums and per-socket gem sums are added even if they share a bonus type,
            // which keeps this an overestimate.
            upper[i] = bestGear + bestGem;
        }
        return upper;
    }

    static SolveOutcome Greedy(IReadOnlyList<Candidate> candidates, IReadOnlyList<Candidate> gear, EquipSlot[] slots, string stat, AugmentGraph graph)
    {
        var filled = new HashSet<EquipSlot>();
        var placed = new List<Placement>();
        // Items are taken highest stat value first, each into its first free slot; items with no
        // free slot are dropped.
        foreach (var g in gear.OrderByDescending(g => g.Stats.Where(s => s.Stat == stat).Select(s => s.Value).DefaultIfEmpty(0).Max()))
        {
            EquipSlot? slot = null;
            foreach (var s in g.Slots) if (!filled.Contains(s)) { slot = s; break; }
            if (slot is null) continue;
            filled.Add(slot.Value);
            placed.Add(new Placement { Slot = slot.Value, ItemId = g.Id, ItemName = g.Name, Gems = new() });
        }
        return new SolveOutcome { Value = Objective(placed, candidates, stat, graph), Placements = placed };
    }

    // -- shared objective & helpers ------------------------------------------------------------------

    /// <summary>
    /// Objective value for one stat: per bonus type take the single best amount across all contributors (the
    /// placed items' own lines plus the gems socketed in them), then sum across bonus types. So the same bonus
    /// type counts its best value, NOT the sum of its values; distinct types stack.
    ///
    /// Each augment colour of a placed item takes the best not-yet-used gem that fits that colour and reaches the
    /// placement's slot. The chosen gem ids are recorded on the placement. With <paramref name="keepGems"/> the
    /// gems already recorded on each placement are counted instead, as a basket fits them once for all its stats.
    /// </summary>
    internal static double Objective(IReadOnlyList<Placement> placed, IReadOnlyList<Candidate> gearAndGems, string stat, AugmentGraph graph,
                                     bool keepGems = false)
    {
        graph ??= AugmentGraph.Permissive;
        var byId = gearAndGems.ToDictionary(c => c.Id);

        var gems = gearAndGems.Where(c => c.IsGem && c.GemCategory != null
            && c.Stats.Any(s => s.Stat == stat)).ToList();

        var contributions = new List<StatContribution>();
        // A gem id is used at most once across all placements in one evaluation, so two sockets
        // never share the same gem; earlier placements in the list get first pick.
        var usedGems = new HashSet<long>();
        foreach (var p in placed)
        {
            var held = byId[p.ItemId];
            contributions.AddRange(held.Stats.Where(s => s.Stat == stat));

            // The placement's own gem list is cleared and refilled on every call, so scoring a
            // placement also rewrites which gems it reports; Clone copies this list so a stored
            // incumbent keeps the gems chosen when it was scored.
            var socketed = p.Gems;
            if (keepGems)
            {
                foreach (var id in socketed) contributions.AddRange(byId[id].Stats.Where(s => s.Stat == stat));
                continue;
            }
            socketed.Clear();
            foreach (var color in held.AugmentColors)
            {
                var gem = gems.Where(g => !usedGems.Contains(g.Id) && graph.CategoryFits(g.GemCategory, color) && graph.ColorReachesSlot(g.GemCategory, p.Slot))
                              .OrderByDescending(g => g.Stats.Where(s => s.Stat == stat).Max(s => s.Value))
                              .FirstOrDefault();
                if (gem is null) continue;
                usedGems.Add(gem.Id);
                contributions.AddRange(gem.Stats.Where(s => s.Stat == stat));
                socketed.Add(gem.Id);
            }
        }
        // Per bonus type: track the best amount seen.
        var bestByBtype = new Dictionary<string, double>();
        foreach (var s in contributions)
        {
            // Lines with no bonus type share the empty-string bucket, so two untyped lines of the
            // same stat keep only the larger, e.g. untyped 3 and 5 give 5, not 8.
            var bt = s.BonusType ?? "";
            if (!bestByBtype.TryGetValue(bt, out var cur) || s.Value > cur) bestByBtype[bt] = s.Value;
        }
        // Example: enhancement 4 and 6 plus insight 2 give 6 + 2 = 8; an empty placement list
        // gives 0.
        return bestByBtype.Values.Sum();
    }

    static List<Placement> Clone(IReadOnlyList<Placement> src)
        => src.Select(p => new Placement { Slot = p.Slot, ItemId = p.ItemId, ItemName = p.ItemName, Gems = new(p.Gems) }).ToList();
}
