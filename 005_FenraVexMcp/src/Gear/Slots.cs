namespace FenraVex.Mcp.Gear;

/// <summary>Which kind of thing an instruction refers to.</summary>
public enum EntryKind { Stat, Effect }

/// <summary>One cell of the equipment grid.</summary>
public enum EquipSlot
{
    /// <summary>
    /// Declaration order matches `EquipSlots.All`.
    /// </summary>
    Head, Eyes, Neck, Trinket, Armor, Cloak, Wrists, Waist, Ring1, Ring2, Hands, Feet, Weapon, Offhand
}

/// <summary>
/// Mapping between the game's slot tokens and the planner's enum.
/// </summary>
public static class EquipSlots
{
    /// <summary>Every slot, in the game's own order.</summary>
    public static readonly IReadOnlyList<EquipSlot> All = new[]
    {
        EquipSlot.Head, EquipSlot.Eyes, EquipSlot.Neck, EquipSlot.Trinket, EquipSlot.Armor,
        EquipSlot.Cloak, EquipSlot.Wrists, EquipSlot.Waist, EquipSlot.Ring1, EquipSlot.Ring2,
        EquipSlot.Hands, EquipSlot.Feet, EquipSlot.Weapon, EquipSlot.Offhand,
    };

    /// <summary>
    /// Keys are the game's tokens, matched case-insensitively. "Finger1" and "Finger2" map to the
    /// two ring slots, and "Weapon1" and "Weapon2" map to Weapon and Offhand.
    /// </summary>
    private static readonly Dictionary<string, EquipSlot?> Token = new(StringComparer.OrdinalIgnoreCase)
    {
        ["Head"] = EquipSlot.Head,
        ["Eyes"] = EquipSlot.Eyes,
        ["Neck"] = EquipSlot.Neck,
        ["Trinket"] = EquipSlot.Trinket,
        ["Armor"] = EquipSlot.Armor,
        ["Cloak"] = EquipSlot.Cloak,
        ["Wrists"] = EquipSlot.Wrists,
        ["Waist"] = EquipSlot.Waist,
        ["Finger1"] = EquipSlot.Ring1,
        ["Finger2"] = EquipSlot.Ring2,
        ["Hands"] = EquipSlot.Hands,
        ["Feet"] = EquipSlot.Feet,
        ["Weapon1"] = EquipSlot.Weapon,
        ["Weapon2"] = EquipSlot.Offhand,
    };

    /// <summary>
    /// Parse the database slot column (a comma-joined list of tokens) into the planner's enum.
    /// A null or empty column yields an empty list.
    /// </summary>
    public static IReadOnlyList<EquipSlot> FromDbSlot(string dbSlot)
    {
        var slots = new List<EquipSlot>();
        // An empty list is returned for a missing column, so callers never receive null.
        if (string.IsNullOrEmpty(dbSlot)) return slots;

        // Unknown tokens are skipped silently and duplicates are kept once. "Finger1, Finger1,Foo"
        // yields [Ring1].
        foreach (var raw in dbSlot.Split(','))
            if (Token.TryGetValue(raw.Trim(), out var slot) && slot.HasValue && !slots.Contains(slot.Value))
                slots.Add(slot.Value);

        return slots;
    }
}
