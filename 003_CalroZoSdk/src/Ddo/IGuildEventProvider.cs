namespace CalroZo.Sdk.Ddo;

using CalroZo.Sdk.Events;

/// <summary>
/// Interface for providing access to guild related events.
/// </summary>
public interface IGuildEventProvider
{
    /// <summary>
    /// Raised when the guild roster finishes loading (response to the guild info request).
    /// </summary>
    IEventRegistrar OnRosterLoaded { get; }

    /// <summary>
    /// Raised when a guild member's roster membership changes, with the change kind.
    /// </summary>
    IEventRegistrar<IDdoGuildMember, GuildRosterChange> OnRosterChanged { get; }

    /// <summary>
    /// Raised when a guild member's online state changes; the member reflects the new
    /// state.
    /// </summary>
    IEventRegistrar<IDdoGuildMember> OnMemberOnlineChanged { get; }
}
