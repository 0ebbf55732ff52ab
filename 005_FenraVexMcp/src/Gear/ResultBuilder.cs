/*
 * Turns a solver outcome into an OptimizeResult. It copies the chosen placements, fills each
 * placed item's augment sockets greedily through AssignGems, then lists per slot the item, its
 * gems and the stat lines the basket asks for. Per-entry scores follow: stat entries use
 * GearSolver.Objective over the placements with gems kept, scaled by a standalone maximum, while
 * effect entries score 1 or 0. A null outcome or null placements yields an empty build with
 * objective 0.
 */
namespace FenraVex.Mcp.Gear;

public sealed class Placement
{
    public EquipSlot Slot;
    public long ItemId;
    public string ItemName;
    public List<long> Gems;
}

public sealed class SolveOutcome
{
    public double Value;
    public IReadOnlyList<Placement> Placements;   // null when unreachable
}

public static class ResultBuilder
{
    public static OptimizeResult Build(
        IReadOnlyList<Candidate> candidates,
        IReadOnlyList<PriorityEntry> basket,
        SolveOutcome outcome,
        IReadOnlyDictionary<string, double> standaloneMax,
        BasketWeights weights,
        AugmentGraph graph,
        bool optimal,
        double gap)
    {
        // A null graph falls back to AugmentGraph.Permissive, so AssignGems and
        // GearSolver.Objective both receive a non-null graph.
        graph ??= AugmentGraph.Permissive;
        // ToDictionary throws on duplicate candidate Ids, and every placement's ItemId must be
        // present or the byId lookups below throw.
        var byId = candidates.ToDictionary(c => c.Id);
        var placements = outcome?.Placements is null
            ? new List<Placement>()
            : outcome.Placements.ToList();
        var statTargets = basket.Where(e => e.Kind == EntryKind.Stat).Select(e => e.Target).Distinct().ToList();

        // The result is keyed by Placement reference; the copied list holds the same objects as
        // outcome.Placements, so the TryGetValue below finds them.
        var gemsByPlacement = AssignGems(placements, byId, candidates, basket, weights, graph);

        // Expand placements into concrete slot assignments for the renderer.
        var slotAssignments = new List<SlotAssignment>();
        foreach (var p in placements)
        {
            var c = byId[p.ItemId];
            var gemLines = new List<GemLine>();
            var contribLines = new List<ContributionLine>();
            // Only stats named by a Stat entry become contribution lines, so an item's other stats
            // are left out of the output.
            foreach (var s in c.Stats.Where(s => statTargets.Contains(s.Stat)))
                contribLines.Add(new(s.Stat, s.BonusType, s.Value));
            if (gemsByPlacement.TryGetValue(p, out var gems))
            {
                foreach (var gem in gems)
                {
                    gemLines.Add(new(gem.Id, gem.Name, gem.GemCategory));
                    foreach (var s in gem.Stats.Where(s => statTargets.Contains(s.Stat)))
                        contribLines.Add(new(s.Stat, s.BonusType, s.Value));
                }
            }
            slotAssignments.Add(new(p.Slot.ToString(), p.ItemId, c.Name, gemLines, contribLines));
        }

        var perEntry = new List<PerEntryResult>();
        foreach (var e in basket)
        {
            if (e.Kind == EntryKind.Stat)
            {
                double raw = GearSolver.Objective(placements, candidates, e.Target, graph, keepGems: true);
                double smax = standaloneMax != null && standaloneMax.TryGetValue(e.Target, out var m) ? m : 0.0;
                // For example, raw 12 with a standalone max of 16 gives 0.75; a missing or
                // non-positive max gives 0 instead of dividing.
                double frac = smax > 0 ? raw / smax : 0.0;
                perEntry.Add(new(e.Target, e.Kind, raw, raw > 0, frac));
            }
            else
            {
                // Effects count only when an equipped item bears them directly.
                bool has = placements.Any(p => byId[p.ItemId].Effects.Contains(e.Target));
                perEntry.Add(new(e.Target, e.Kind, has ? 1.0 : 0.0, has, has ? 1.0 : 0.0));
            }
        }

        double objective = outcome?.Value ?? 0.0;
        return new OptimizeResult(slotAssignments, perEntry, objective, optimal, gap);
    }

    // Greedy gem fitting: stat entries are walked by basket weight descending;
    // for each augment color of a placed item, the not-yet-used gem that fits
    // the color and slot and gives the highest weighted value for some entry
    // claims the socket. A socket no gem fits stays empty.
    //
    // Returns: placement → list of gem Candidates to record per socket.
    internal static Dictionary<Placement, List<Candidate>> AssignGems(
        IReadOnlyList<Placement> placements,
        Dictionary<long, Candidate> byId,
        IReadOnlyList<Candidate> candidates,
        IReadOnlyList<PriorityEntry> basket,
        BasketWeights weights,
        AugmentGraph graph)
    {
        var weightedStats = basket.Where(e => e.Kind == EntryKind.Stat)
            .OrderByDescending(e => weights.Weight(e)).ToList();

        // Gems without a category are dropped, because the fit checks below need one.
        var pool = candidates.Where(c => c.IsGem && c.GemCategory is not null).ToList();
        var fitted = new Dictionary<Placement, List<Candidate>>();

        var usedGems = new HashSet<long>();

        foreach (var p in placements)
        {
            var item = byId[p.ItemId];
            var perSocket = new List<Candidate>();
            // Each color is one socket, so an item listing the same color twice can take two
            // different gems.
            foreach (var color in item.AugmentColors)
            {
                Candidate bestGem = null;
                double bestVal = 0;
                foreach (var entry in weightedStats)
                {
                    var gem = pool
                        .Where(g => !usedGems.Contains(g.Id)
                                 && graph.CategoryFits(g.GemCategory, color)
                                 && graph.ColorReachesSlot(g.GemCategory, p.Slot)
                                 && g.Stats.Any(s => s.Stat == entry.Target))
                        .OrderByDescending(g => g.Stats.Where(s => s.Stat == entry.Target).Max(s => s.Value))
                        .FirstOrDefault();
                    if (gem is null) continue;
                    double val = gem.Stats.Where(s => s.Stat == entry.Target).Max(s => s.Value)
                               * weights.Weight(entry);
                    // The null check accepts the first gem found even when its weighted value is
                    // zero or below, and the strict comparison keeps a tie with the earlier,
                    // higher-weighted entry.
                    if (bestGem is null || val > bestVal) {
                        bestGem = gem; bestVal = val;
                    }
                }
                if (bestGem != null)
                {
                    // Marking the gem as used before the next socket means each gem Id fills at
                    // most one socket across all placements, with earlier placements picking
                    // first.
                    usedGems.Add(bestGem.Id);
                    perSocket.Add(bestGem);
                }
            }
            // Placements with no fitted gem get no key, which Build handles through TryGetValue.
            if (perSocket.Count > 0) fitted[p] = perSocket;
        }
        return fitted;
    }
}
