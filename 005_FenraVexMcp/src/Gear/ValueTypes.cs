namespace FenraVex.Mcp.Gear;

/// <summary>One step's attribution: which stat a bonus raised, by how much.</summary>
public sealed record ContributionLine(string Target, string BonusType, double Value);

/// <summary>One augment (gem) socketed in the chosen item.</summary>
public sealed record GemLine(long GemId, string GemName, string Color);

/// <summary>One equipped slot in a success loadout, with its attribution.</summary>
public sealed record SlotAssignment(
    string EquipSlot,
    long ItemId,
    string ItemName,
    IReadOnlyList<GemLine> Augments,
    IReadOnlyList<ContributionLine> Contributes);

/// <summary>Per-basket-entry outcome.</summary>
public sealed record PerEntryResult(
    string Target,
    EntryKind Kind,
    double Achieved,
    bool Present,
    double Normalized);

/// <summary>The full optimizer outcome.</summary>
public sealed record OptimizeResult(
    IReadOnlyList<SlotAssignment> Loadout,
    IReadOnlyList<PerEntryResult> PerEntry,
    double Objective,
    bool Optimal,
    double Gap);
