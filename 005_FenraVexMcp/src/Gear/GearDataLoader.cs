using Microsoft.Data.Sqlite;

namespace FenraVex.Mcp.Gear;

/// <summary>Extra `gear_lookup` filters, beyond the basket — the user's constraint panel.</summary>
public sealed class LoadConstraints
{
    /// <summary>Drop items requiring a level above this.</summary>
    public int? MaxLevel;

    /// <summary>Drop these slots from every item's slot list.</summary>
    public IReadOnlyList<EquipSlot>? ExcludeSlots;

    /// <summary>Restrict the pool to these owned item ids. Null = the whole catalog.</summary>
    public IReadOnlyList<long>? OwnedItems;
}

/// <summary>
/// Reads the gear catalog out of SQLite into the in-memory candidate pool the planner searches. This is the
/// only place SQL lives; everything downstream works on plain values, so the whole planner is testable
/// without a database file.
/// </summary>
public static class GearDataLoader
{
    /// <summary>Weenie type that marks an augmentation gem.</summary>
    private const long AugmentWeenieType = 852097L;

    /// <summary>
    /// Load every candidate worth considering for a basket: equipment that can help, and categorised gems
    /// that serve one of the basket entries. Candidates are pre-filtered by relevance, so the (NP-hard)
    /// search never sees anything it could not pick.
    /// </summary>
    public static IReadOnlyList<Candidate> Load(SqliteConnection conn,
        IReadOnlyList<PriorityEntry> basket, LoadConstraints constraints)
    {
        // A null exclusion list becomes an empty set, so the slot filter below never needs a null
        // check.
        var excluded = constraints.ExcludeSlots == null ? new HashSet<EquipSlot>()
            : new HashSet<EquipSlot>(constraints.ExcludeSlots);
        // Ownership stays null when none is given. Null means the whole catalog; an empty list
        // means no items pass at all.
        var owned = constraints.OwnedItems == null ? null : new HashSet<long>(constraints.OwnedItems);

        // Basket targets are split by kind so each query pass runs only when its kind is present.
        var statNames = basket.Where(e => e.Kind == EntryKind.Stat).Select(e => e.Target).ToList();
        var effectNames = basket.Where(e => e.Kind == EntryKind.Effect).Select(e => e.Target).ToList();

        // ---- pass 1: the items themselves, limited by ownership and level ----
        var byId = new Dictionary<long, CandidateBuilder>();

        using (var cmd = conn.CreateCommand())
        {
            cmd.CommandText = "SELECT id, name, min_level, slot, weenie_type FROM items";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                var id = r.GetInt64(0);
                // The ownership check comes first because it is cheaper than reading the level
                // column.
                if (owned != null && !owned.Contains(id)) continue;

                // An item with no recorded level is kept even under a level cap.
                if (constraints.MaxLevel.HasValue && !r.IsDBNull(2) && r.GetInt32(2) > constraints.MaxLevel.Value)
                    continue;

                var b = new CandidateBuilder
                {
                    Id = id,
                    Name = r.IsDBNull(1) ? null : r.GetString(1),
                    IsGem = !r.IsDBNull(4) && r.GetInt64(4) == AugmentWeenieType,
                    Slots = r.IsDBNull(3) ? new List<EquipSlot>() : EquipSlots.FromDbSlot(r.GetString(3))
                        .Where(s => !excluded.Contains(s)).ToList(),
                };
                // Later passes attach data only to ids in this dictionary. Rows for items filtered
                // out above are ignored.
                byId[id] = b;
            }
        }

        // ---- pass 2: stat contributions, for just the candidates ----
        if (statNames.Count > 0)
            FillStats(conn, byId, statNames);

        // ---- pass 3: native effects, matched on the display name the basket carries ----
        if (effectNames.Count > 0)
            FillEffects(conn, byId, effectNames);

        // ---- pass 4: gem categories ----
        FillGemCategories(conn, byId);

        // ---- pass 5: the colours a piece of gear can host ----
        FillHostColours(conn, byId);

        // ---- relevance pre-filter ----
        // A gem must serve the basket and carry a category. Equipment needs a slot and must either
        // serve the basket or host augmentation colours.
        var list = new List<Candidate>();
        // Iteration follows dictionary order, so the result has no guaranteed order.
        foreach (var b in byId.Values)
        {
            // An item is relevant if it raises at least one basket stat or carries at least one
            // basket effect.
            bool relevant = b.Stats.Count > 0 || b.Effects.Count > 0;
            if (b.IsGem)
            {
                // A relevant gem without a category is dropped, since it cannot be matched to any
                // augment colour.
                if (relevant && b.GemCategory != null)
                    list.Add(b.ToCandidate());
            }
            else if (b.Slots.Count > 0)
            {
                // Equipment that serves nothing is still kept if it hosts colours, because it can
                // carry a gem that does.
                if (relevant || b.AugmentColors.Count > 0)
                    list.Add(b.ToCandidate());
            }
        }

        return list;
    }

    private static void FillStats(SqliteConnection conn, Dictionary<long, CandidateBuilder> byId,
        IReadOnlyList<string> stats)
    {
        using var cmd = conn.CreateCommand();
        // Stat names are bound as parameters, one per value, never spliced into the SQL. The query
        // is only built when the list is non-empty, because an empty `IN ()` list would be
        // rejected.
        cmd.CommandText = "SELECT item_id, stat, bonus_type, value FROM item_effect_stats WHERE stat IN ("
            + InClause(cmd, stats) + ")";
        using var r = cmd.ExecuteReader();
        while (r.Read())
        {
            // The table covers every item, so rows for non-candidates are skipped here.
            if (!byId.TryGetValue(r.GetInt64(0), out var b)) continue;
            // The bonus type may be null. The value column is read as non-null.
            b.Stats.Add(new StatContribution(r.GetString(1),
                r.IsDBNull(2) ? null : r.GetString(2), r.GetDouble(3)));
        }
    }

    private static void FillEffects(SqliteConnection conn, Dictionary<long, CandidateBuilder> byId,
        IReadOnlyList<string> effects)
    {
        // The basket names an effect in plain words ("impen", "recklessness") while the catalog stores
        // the full display name ("Impen I", "Object Slayer Self II"); containment is the safe match --
        // it never misses a member of the family, it may include one that isn't.
        foreach (var name in effects)
        {
            // One query per effect name, so each hit can be tagged with the basket's own wording.
            using var cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT DISTINCT item_id FROM item_effects WHERE display_name LIKE $p";
            var p = cmd.CreateParameter();
            p.ParameterName = "$p";
            // Wildcards on both sides give a substring match, so "impen" matches "Impen I". Any
            // `%` or `_` in the name also acts as a wildcard.
            p.Value = "%" + name + "%";
            cmd.Parameters.Add(p);

            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                if (!byId.TryGetValue(r.GetInt64(0), out var b)) continue;
                // Several effect rows on one item can match the same name. The name is recorded
                // only once.
                if (b.Effects.Contains(name)) continue;
                b.Effects.Add(name);
            }
        }
    }

    private static void FillGemCategories(SqliteConnection conn, Dictionary<long, CandidateBuilder> byId)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT item_id, category FROM augment_categories";
        using var r = cmd.ExecuteReader();
        while (r.Read())
            if (byId.TryGetValue(r.GetInt64(0), out var b) && b.GemCategory == null)
                b.GemCategory = r.GetString(1);
    }

    private static void FillHostColours(SqliteConnection conn, Dictionary<long, CandidateBuilder> byId)
    {
        using var cmd = conn.CreateCommand();
        // `DISTINCT` plus the check below keep each colour once per item.
        cmd.CommandText = "SELECT DISTINCT item_id, slot_type FROM item_augments WHERE slot_type IS NOT NULL";
        using var r = cmd.ExecuteReader();
        while (r.Read())
        {
            if (!byId.TryGetValue(r.GetInt64(0), out var b)) continue;
            var colour = r.GetString(1);
            if (!b.AugmentColors.Contains(colour)) b.AugmentColors.Add(colour);
        }
    }

    private static string InClause(SqliteCommand cmd, IReadOnlyList<string> values)
    {
        var names = new List<string>();
        for (int i = 0; i < values.Count; i++)
        {
            // Names run $s0, $s1, and so on. Three stats give "$s0,$s1,$s2".
            var pn = "$s" + i;
            var p = cmd.CreateParameter();
            p.ParameterName = pn;
            p.Value = values[i];
            cmd.Parameters.Add(p);
            names.Add(pn);
        }
        return string.Join(",", names);
    }

    /// <summary>Accumulates one item's contributions while the query passes fill it in.</summary>
    private sealed class CandidateBuilder
    {
        /// <summary>
        /// Fields are filled in step by step across the query passes and then frozen into a
        /// Candidate.
        /// </summary>
        public long Id;
        public string Name;
        public bool IsGem;
        public string GemCategory;

        /// <summary>
        /// The lists are handed over, not copied. The builder must not be reused after this call.
        /// </summary>
        public Candidate ToCandidate() => new()
        {
            Id = Id, Name = Name, IsGem = IsGem, GemCategory = GemCategory,
            Slots = Slots, Stats = Stats, Effects = Effects, AugmentColors = AugmentColors
        };
        public List<EquipSlot> Slots = new();
        public List<StatContribution> Stats = new();
        public List<string> Effects = new();
        public List<string> AugmentColors = new();
    }
}
