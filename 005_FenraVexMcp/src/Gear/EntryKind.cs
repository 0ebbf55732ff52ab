namespace FenraVex.Mcp.Gear;

/// <summary>Whether an entry refers to a stat or an effect.</summary>
public enum EntryKind
{
    /// <summary>
    /// Values are implicit, so inserting a member shifts every later value.
    /// </summary>
    Stat,
    Effect,
}
