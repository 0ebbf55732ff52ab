namespace FenraVex.Mcp.Gear;

/// <summary>
/// One entry of the user's basket: a stat or effect to look for, whether it is required, and its weight.
/// </summary>
public sealed record PriorityEntry(
    string Target,
    EntryKind Kind,
    bool Required,
    double? Weight);

/// <summary>One stat bonus an item grants.</summary>
public sealed record StatContribution(string Stat, string BonusType, double Value);

/// <summary>
/// One piece of gear or one augmentation gem, reduced to the facts the search needs. `Slots` is the set
/// of gear slots an item can occupy.
/// </summary>
public sealed class Candidate
{
    /// <summary>
    /// Lists are exposed read-only, but they are the same instances the loader built.
    /// </summary>
    public long Id;
    public string Name;
    public IReadOnlyList<EquipSlot> Slots;       // equipment slots the item can occupy
    /// <summary>
    /// Only stats named in the basket appear here, not every stat the item has.
    /// </summary>
    public IReadOnlyList<StatContribution> Stats;  // basket stats the item raises
    /// <summary>
    /// Entries use the basket's wording, not the catalog display name.
    /// </summary>
    public IReadOnlyList<string> Effects;          // basket effects the item carries
    public IReadOnlyList<string> AugmentColors;    // augmentation colours the item exposes
    public bool IsGem;
    /// <summary>
    /// Null for equipment and for gems with no category row.
    /// </summary>
    public string GemCategory;                     // augment_categories.category
}
