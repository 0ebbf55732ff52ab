using Microsoft.Data.Sqlite;

namespace FenraVex.Mcp.Gear;

/// <summary>
/// The augmentation sub-graph: which gem categories a slot colour accepts, and which equipment slots a
/// piece of gear exposes a given colour on. Read once per planning run and then held in memory — the
/// search consults it many times and must never touch the database.
/// </summary>
public sealed class AugmentGraph
{
    /// <summary>A sub-graph with no information — every gem is considered usable.</summary>
    public static readonly AugmentGraph Permissive = new(null, null);

    /// <summary>slot_color → accepted_category.</summary>
    private readonly Dictionary<string, HashSet<string>> _accepts;

    /// <summary>slot_type (colour) → the equipment slots that can host it.</summary>
    private readonly Dictionary<string, HashSet<EquipSlot>> _hostSlots;

    public AugmentGraph(
        Dictionary<string, HashSet<string>> accepts,
        Dictionary<string, HashSet<EquipSlot>> hostSlots)
    {
        // A null argument becomes an empty case-insensitive map, which is how `Permissive`
        // behaves.
        _accepts = accepts ?? new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
        _hostSlots = hostSlots ?? new Dictionary<string, HashSet<EquipSlot>>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>True if a slot's accepted-category list admits a gem of this category.</summary>
    public bool CategoryFits(string gemCategory, string slotType)
    {
        // A null category or colour never fits, even on the permissive graph.
        if (gemCategory == null || slotType == null) return false;
        // An empty accepts map means no acceptance data was loaded, so no gem is ruled out.
        if (_accepts.Count == 0) return true;
        // A gem whose category equals the colour name fits without an entry in the accepts table.
        if (string.Equals(gemCategory, slotType, System.StringComparison.OrdinalIgnoreCase)) return true;
        return _accepts.TryGetValue(slotType, out var cats) && cats.Contains(gemCategory);
    }

    /// <summary>
    /// True when a gem of this category could go in an augment position on some equippable item in
    /// <paramref name="slot"/>. With no host knowledge loaded this is permissive — the catalog decides.
    /// </summary>
    public bool ColorReachesSlot(string gemCategory, EquipSlot slot)
    {
        // An empty host map means no host data was loaded, so no slot is ruled out.
        if (_hostSlots.Count == 0) return true;   // no host knowledge loaded — don't veto
        // Each colour hosted in this slot is checked until one accepts the category.
        foreach (var kv in _hostSlots)
            if (kv.Value.Contains(slot) && CategoryFits(gemCategory, kv.Key)) return true;
        return false;
    }

    /// <summary>The equipment slots that can host a given augmentation colour.</summary>
    public IReadOnlyCollection<EquipSlot> HostSlotsFor(string slotType) =>
        slotType != null && _hostSlots.TryGetValue(slotType, out var s) ? s : System.Array.Empty<EquipSlot>();

    /// <summary>
    /// Load the sub-graph from a <c>gear.db</c> opened by <paramref name="conn"/>.
    /// Absent tables (an older database without the augmentation data) degrade to empty lookups, which
    /// is the most permissive behaviour — the gear recommendation simply ignores gem compatibility.
    /// </summary>
    public static AugmentGraph FromConnection(SqliteConnection conn)
    {
        // Case-insensitive keys so that colour lookups match `CategoryFits`.
        var accepts = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
        try
        {
            using var cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT slot_color, accepted_category FROM slot_accepts";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                // Rows with either column null carry no usable mapping.
                if (r.IsDBNull(0) || r.IsDBNull(1)) continue;
                var slot = r.GetString(0);
                if (!accepts.TryGetValue(slot, out var set)) { set = new HashSet<string>(StringComparer.OrdinalIgnoreCase); accepts[slot] = set; }
                set.Add(r.GetString(1));
            }
        }
        catch (SqliteException) { /* table absent — treat as no knowledge */ }

        var hostSlots = new Dictionary<string, HashSet<EquipSlot>>(StringComparer.OrdinalIgnoreCase);
        // The versioned join is tried first. If it fails, for example because `version` columns
        // are missing, the unversioned join is used.
        if (!TryFillHostSlots(conn, hostSlots,
            "SELECT DISTINCT ia.slot_type, i.slot " +
            "FROM item_augments ia JOIN items i ON i.id = ia.item_id AND i.version = ia.item_version " +
            "WHERE ia.slot_type IS NOT NULL"))
            // Older databases carry no version on item_augments; the shared set is a superset there.
            TryFillHostSlots(conn, hostSlots,
                "SELECT DISTINCT ia.slot_type, i.slot " +
                "FROM item_augments ia JOIN items i ON i.id = ia.item_id " +
                "WHERE ia.slot_type IS NOT NULL");

        return new AugmentGraph(accepts, hostSlots);
    }

    /// <summary>
    /// Returns false on any SQLite error so the caller can try another query. Rows read before the
    /// error stay in the map.
    /// </summary>
    private static bool TryFillHostSlots(SqliteConnection conn,
        Dictionary<string, HashSet<EquipSlot>> hostSlots, string sql)
    {
        try
        {
            using var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                if (r.IsDBNull(0)) continue;
                var ty = r.GetString(0);
                // A null slot column adds the colour with an empty slot set.
                var slotField = r.IsDBNull(1) ? null : r.GetString(1);
                if (!hostSlots.TryGetValue(ty, out var set))
                {
                    // Slot sets need no comparer because they hold enum values.
                    set = new HashSet<EquipSlot>();
                    hostSlots[ty] = set;
                }
                foreach (var s in EquipSlots.FromDbSlot(slotField)) set.Add(s);
            }
            return true;
        }
        catch (SqliteException) { return false; }
    }
}
