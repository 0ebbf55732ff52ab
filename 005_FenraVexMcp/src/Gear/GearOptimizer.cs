using Microsoft.Data.Sqlite;

namespace FenraVex.Mcp.Gear;

/// <summary>Caller-constrained optimization request.</summary>
public sealed class OptimizeRequest
{
    public IReadOnlyList<PriorityEntry> Priorities;
    /// <summary>Null = no level cap. Else only items at/under it.</summary>
    public int? MaxLevel;
    public IReadOnlyList<EquipSlot> ExcludeSlots;
    public IReadOnlyList<long> OwnedItems;   // empty = no inventory filter
    public int? TimeBudgetMs;   // phase-2 basket solve budget; tier default 2000ms
    public double RankDecay;    // 0 = use 0.5
}

/// <summary>Builder API front door: the three-phase Tier-B pipeline.</summary>
public static class GearOptimizer
{
    public static OptimizeResult Optimize(SqliteConnection conn, OptimizeRequest req)
    {
        // Rank-decay applies only when weights are ABSENT.
        var decay = req.RankDecay > 0 ? req.RankDecay : 0.5;
        // Negative or zero RankDecay also falls back to 0.5. The budget is in milliseconds; it is
        // spent once in phase 1 and again in full in phase 2, so the total run can reach about 1.3
        // times the budget.
        var budget = req.TimeBudgetMs ?? 2000;

        var cons = new LoadConstraints
        {
            MaxLevel = req.MaxLevel,
            ExcludeSlots = req.ExcludeSlots,
            OwnedItems = req.OwnedItems,
        };
        var cands = GearDataLoader.Load(conn, req.Priorities, cons);
        var aug = AugmentGraph.FromConnection(conn);

        // Phase 1 — standalone maxima (normalizer), 30% of the budget
        // split evenly across stat entries.
        var stats = req.Priorities.Where(p => p.Kind == EntryKind.Stat).ToList();
        var standaloneMax = new Dictionary<string, double>(StringComparer.Ordinal);
        // Clamped to 1 so a basket with no stat entries cannot divide by zero.
        var share = Math.Max(1, stats.Count);

        foreach (var sp in stats)
        {
            // Each stat gets 30% of the budget split evenly, e.g. 2000ms across 4 stats gives
            // 150ms per stat.
            var dl = DateTime.UtcNow.AddMilliseconds(budget * 0.3 / share);

            // A stat listed twice is solved only once; the later entry reuses the first result.
            if (!standaloneMax.ContainsKey(sp.Target))         // memoize per stat
            {
                standaloneMax[sp.Target] = GearSolver.SolveSingleStat(cands, sp.Target, dl, aug).Value;
            }
        }

        // Phase 2 — basket solve with the full budget, normalized by phase 1.
        var weights = BasketWeights.From(req.Priorities, decay, standaloneMax);
        // This deadline starts after phase 1 ends, so phase 2 always gets its full budget.
        var deadline = DateTime.UtcNow.AddMilliseconds(budget);
        var result = GearSolver.SolveBasket(cands, req.Priorities, weights, deadline,
                                             aug, out var optimal, out var gap);
        return ResultBuilder.Build
            (cands, req.Priorities, result, standaloneMax, weights, aug, optimal, gap);
    }
}
