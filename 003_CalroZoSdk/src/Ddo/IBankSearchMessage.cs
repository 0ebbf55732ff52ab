namespace CalroZo.Sdk.Ddo;

using CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// A bank search: either by text or by property-id sort + ascending flag.
/// Exactly one of (<see cref="SearchText"/> != "") or (<see cref="SortByPropertyId"/> != 0)
/// will be relevant per request; the unused pair is sent as empty/zero.
/// </summary>
public interface IBankSearchMessage : ICloneable
{
    /// <summary>
    /// BankType picks which bank the search runs against, with CharacterId and TabId narrowing it.
    /// </summary>
    BankType BankType { get; }
    ulong CharacterId { get; }
    long TabId { get; }
    int MinLevel { get; }
    int MaxLevel { get; }
    ContainerSlot? ItemSlot { get; }
    /// <summary>
    /// Empty when the search is by property sort instead of by text.
    /// </summary>
    string SearchText { get; }
    /// <summary>
    /// Zero when the search is by text; otherwise SortOrder gives the direction for this property.
    /// </summary>
    uint SortByPropertyId { get; }
    BankSortOrder SortOrder { get; }
}
