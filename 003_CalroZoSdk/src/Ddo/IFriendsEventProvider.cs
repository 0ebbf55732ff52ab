namespace CalroZo.Sdk.Ddo;

using CalroZo.Sdk.Events;

/// <summary>
/// Interface for providing access to friends related events.
/// </summary>
public interface IFriendsEventProvider
{
    /// <summary>
    /// Raised once the friends list has loaded; notes read before this point may be incomplete.
    /// </summary>
    IEventRegistrar OnLoaded { get; }

    /// <summary>
    /// Raised with the game object ID and note when a friend's note is changed.
    /// </summary>
    IEventRegistrar<ulong, string> OnNoteChanged { get; }

    /// <summary>
    /// Raised with the game object ID when a friend is removed.
    /// </summary>
    IEventRegistrar<ulong> OnRemoved { get; }
}
