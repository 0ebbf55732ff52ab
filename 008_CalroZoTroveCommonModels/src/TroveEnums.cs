namespace CalroZo.Trove.Common.Models;

/// <summary>
/// How a loaded cache treats its file: Watching reloads it when another process writes it;
/// Live is the writer's own copy and ignores outside changes.
/// </summary>
public enum CacheMode
{
    Watching,
    Live
}

/// <summary>
/// Where an item is kept. Saved files store the number, so members are only ever appended.
/// </summary>
public enum Container
{
    Inventory,
    Equipped,
    Vault,
    SharedBank,
    CraftingBank,
    CraftingStorage,
    FiligreeBank,
    BossBank,
    AccountVaultTab,
    DimTowerTab,
    GemBag,
    Shared,
    AlwaysShared,
    Bank,
    CharacterBank,
    None
}

/// <summary>Binding of an item; saved by name.</summary>
public enum BindingStatus
{
    Unknown,
    NotBound,
    BoundToAccount,
    BoundToCharacter,
    CharacterBoundOnPickup,
    CharacterBoundOnEquip,
    BindOnEquip,
    BindOnPickup,
    CharacterBoundNoAccess
}

/// <summary>Order of search results; the viewer casts its sort combo index to it.</summary>
public enum IngameItemSortOrder
{
    Alphabetical,
    Character,
    Account
}

/// <summary>An effect as recorded on an item.</summary>
public class TroveItemEffect : Effect
{
}
