namespace CalroZo.Sdk.Ddo;

/// <summary>
/// Provides information about the player's inventory
/// </summary>
public interface IInventoryOptions
{
    /// <summary>
    /// Gets the maximum number of slots in the players inventory
    /// </summary>
    uint MaxInventorySlots { get; }

    /// <summary>
    /// Gets the number of slots in the player's inventory in use
    /// </summary>
    uint CurrentUsedInventorySlots { get; }
}
