namespace CalroZo.Sdk.Ddo;

using CalroZo.Sdk.Events;

/// <summary>
/// Interface for providing access to trade related events.
/// </summary>
public interface ITradeEventProvider
{
    /// <summary>
    /// Raised with the partner's game object ID and name when a trade opens.
    /// </summary>
    IEventRegistrar<ulong, string> OnOpened { get; }

    /// <summary>
    /// Raised when the trade state changes, with the new state version.
    /// </summary>
    IEventRegistrar<int> OnChanged { get; }

    /// <summary>
    /// Raised with the trade partner's game object ID when a trade is completed.
    /// </summary>
    IEventRegistrar<ulong> OnCompleted { get; }

    /// <summary>
    /// Raised with the trade partner's game object ID when a trade is closed.
    /// </summary>
    IEventRegistrar<ulong> OnClosed { get; }
}
